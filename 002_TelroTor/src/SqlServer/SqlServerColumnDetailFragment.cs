/*
 * Detail form for one SQL Server table column. The constructor binds TableColumn property names to
 * view ids. Validate rejects a blank name, or a name that clashes with another row in the calling
 * grid. The type spinner is filled from the calling fragment's table add/edit controller.
 */
using System.Collections.Generic;
using System.Linq;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.SqlServer
{
	public class SqlServerColumnDetailFragment : DetailFragment
	{
		public SqlServerColumnDetailFragment() : base()
		{
			ViewId = Resource.Layout.FragmentSqlServerColumnDetail;
			Title = "Column";
			// Each key is a property name on the bound object, and each value is the view that
			// shows it.
			BindInfos = new Dictionary<string, int>()
			 {
				{ "Name", Resource.Id.EditTextName },
				{"Type",Resource.Id.SpinnerType },
				{ "Length", Resource.Id.EditTextLength },
			{ "Precision", Resource.Id.EditTextPrecison},
			{ "Scale", Resource.Id.EditTextScale },
			{ "Nullable", Resource.Id.checkBoxNullable },
			{ "Identity", Resource.Id.checkBoxIdentity },
			{ "PrimaryKey",Resource.Id.checkBoxPrimaryKey },
			{ "DefaultValue", Resource.Id.EditTextDefault }

			};
		}

		public override bool Validate(object data)
		{
			TableColumn column = (TableColumn)data;
			List<string> validations = new List<string>();
			List<Row> rows = CallingFragment.DataController.Rows as List<Row>;

			if (string.IsNullOrWhiteSpace(column.Name))
				validations.Add(ResourceManager.GetString(Resource.String.invalidName));
			else
			{
				// The name is compared, ignoring case under the current culture, with each grid
				// row's "Name" column value.
				Row existingRow = rows.FirstOrDefault(a => string.Equals(column.Name, a.GetColumnValue("Name", CallingFragment.DataController.Table.Columns).ToString(),
								System.StringComparison.CurrentCultureIgnoreCase));

				// A match is allowed only when editing and the match is the row being edited; when
				// adding, a new "id" is rejected if "ID" already exists.
				if (existingRow != null && (CallingFragment.LastClickedButton != MP_Button.MP_EditButton
					|| existingRow != CallingFragment.DataController.GetRowData(CallingFragment.SelectedRow)))
					validations.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
			}
			if (validations.Any())
			{
				MessageHelper.ShowMessage(validations);
				return false;
			}

			return true;
		}

		public override List<string> GetSpinnerData(int id)
		{
			// Only the type spinner has data, taken from the calling data controller; any other id
			// gets an empty list.
			if (id == Resource.Id.SpinnerType)
				return (CallingFragment.DataController as SqlServerTableAddEditDataController).GetDataTypes();
			return new List<string>();
		}

	}
}
