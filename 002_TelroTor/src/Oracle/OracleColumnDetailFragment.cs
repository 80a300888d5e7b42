/*
 * Detail form for one Oracle table column. It binds the column's properties to the layout's inputs
 * and validates the name against the columns already listed in the calling grid. It fills the type
 * spinner from the calling add/edit table controller.
 */
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.Oracle
{
    public class OracleColumnDetailFragment : DetailFragment
    {
        public OracleColumnDetailFragment() : base()
        {
            ViewId = Resource.Layout.FragmentOracleColumnDetail;
            Title = "Column";
            // Keys are TableColumn property names, each mapped to a view id in the column layout.
            BindInfos = new Dictionary<string, int> {
                {"Name", Resource.Id.EditTextName },
                {"Type", Resource.Id.SpinnerType },
                {"Length", Resource.Id.EditTextLength },
                {"Precision", Resource.Id.EditTextPrecison },
                {"Scale", Resource.Id.EditTextScale },
                {"Nullable", Resource.Id.checkBoxNullable },
                {"PrimaryKey", Resource.Id.checkBoxPrimaryKey },
                {"DefaultValue", Resource.Id.EditTextDefault }
            };
        }

        public override bool Validate(object data)
        {
            TableColumn tableColumn = (TableColumn)data;
            List<string> errors = new List<string>();
            List<Row> tableColumns = (List<Row>)CallingFragment.DataController.Rows;
            
            if (string.IsNullOrWhiteSpace(tableColumn.Name))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                // Names are compared with case ignored against each row's COLUMN_NAME, so adding
                // "id" clashes with an existing "ID".
                Row columnWithMatchingName = tableColumns.FirstOrDefault(a => string.Equals(tableColumn.Name, a.GetColumnValue("COLUMN_NAME", CallingFragment.DataController.Table.Columns).ToString(), System.StringComparison.OrdinalIgnoreCase));
                if (columnWithMatchingName != null)
                {
                    // A match is allowed only when editing and the match is the very row selected
                    // in the grid, meaning the column keeps its own name.
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || columnWithMatchingName != CallingFragment.DataController.GetRowData(CallingFragment.SelectedRow))
                    {
                        errors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            if (errors.Any())
            {
                MessageHelper.ShowMessage(errors, false);
                return false;
            }

            return true;
        }

        public override List<string> GetSpinnerData(int id)
        {
            // Only the type spinner has data, and it requires the calling fragment's controller to
            // be an OracleTableAddEditDataController.
            if (id == Resource.Id.SpinnerType) return (CallingFragment.DataController as OracleTableAddEditDataController).GetDataTypes();
            return new List<string>();
        }
    }
}
