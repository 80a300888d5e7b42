/*
 * Provides the column form of the table add/edit screen. It binds TableColumn properties to its
 * controls and fills the type spinner from the calling fragment's MySqlTableAddEditDataController.
 * Validate rejects an empty name or one already used by another row in the calling grid, and shows
 * all errors together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TelroTor.Fragments;
using TelroTor.Model;
using TelroTor.Instruments;

namespace TelroTor.MySql
{
    public class MySqlColumnDetailFragment : DetailFragment
    {
        public MySqlColumnDetailFragment()
        {
            ViewId = Resource.Layout.FragmentMySqlColumnDetail;

            Title = "Column";

            BindInfos = new Dictionary<string, int>()
            {
                { "Name", Resource.Id.EditTextName },
                { "Type", Resource.Id.SpinnerType },
                { "Length", Resource.Id.EditTextLength },
                { "Precision", Resource.Id.EditTextPrecison },
                { "Scale", Resource.Id.EditTextScale },
                { "Nullable", Resource.Id.checkBoxNullable },
                { "Identity", Resource.Id.checkBoxAutoIncrement },
                { "PrimaryKey", Resource.Id.checkBoxPrimaryKey },
                { "DefaultValue", Resource.Id.EditTextDefault },
            };
        }

        public override bool Validate(object data)
        {
            var column = data as TableColumn;
            var actionErrors = new List<string>();

            // The calling grid's rows are the table's existing columns, each read through its
            // COLUMN_NAME value.
            var columns = CallingFragment.DataController.Rows as List<Row>;

            //name check
            if (string.IsNullOrWhiteSpace(column.Name))
            {
                actionErrors.Add(ResourceManager.GetString(Resource.String.invalidName));
            }
            else
            {
                // The match ignores case, so a new column "Id" clashes with an existing "ID".
                var columnExist = columns.FirstOrDefault(a => string.Equals(column.Name, a.GetColumnValue("COLUMN_NAME", CallingFragment.DataController.Table.Columns).ToString(), StringComparison.OrdinalIgnoreCase));
                if (columnExist != null)
                {
                    // A match is allowed only when editing and the found row is the very row
                    // selected, so keeping a column's own name passes.
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || columnExist != CallingFragment.DataController.GetRowData( CallingFragment.SelectedRow))
                    {
                        actionErrors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }


            if (actionErrors.Any())
            {
                MessageHelper.ShowMessage(actionErrors);
                return false;
            }

            return true;
        }

        public override List<string> GetSpinnerData(int id)
        {
            if (id == Resource.Id.SpinnerType)
            {
                return (CallingFragment.DataController as MySqlTableAddEditDataController).GetDataTypes();
            }

            // Spinner ids other than the type spinner get an empty list.
            return new List<string>();
        }
    }
}
