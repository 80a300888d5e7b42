/*
 * Backs the grid of column definitions used to create or alter a MySQL table. Rows are edited
 * locally through TableColumn objects on a detail screen. Nothing reaches the server until
 * scriptTouched, which sends the table name, the database name and the whole column table to the
 * bridge. It then opens the query screen with the returned script. Whether the parent screen was
 * opened by Add or Edit decides the bridge method and whether the existing table and schema names
 * are read from the parent screen.
 */
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.MySql
{
    public class MySqlTableAddEditDataController : TableDataController
    {
        /// <summary>
        /// Cached type names filled by GetDataTypes; null means they have not been fetched yet or
        /// the last fetch failed.
        /// </summary>
        private List<string> dataTypes;

        public MySqlTableAddEditFragment TableAddEditFragment
        {
            get => GridFragment as MySqlTableAddEditFragment;
        }

        public override void loadData(Parent parent)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("PageSize", -1);
            LoadPagedData(dict);
        }

        /// <summary>
        /// Returns two values in fixed order, table name then schema; both are empty strings unless
        /// the parent screen was reached through Edit.
        /// </summary>
        public List<object> tableParameters() 
        {
            List<object> list = new List<object>(); 
            string schema = string.Empty;
            string table = string.Empty;
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                table = GetColumnValueInScreen("SCREEN_MYSQL_TABLE", "TABLE_NAME", GridFragment.Parent).ToString();
                schema = GetColumnValueInScreen("SCREEN_MYSQL_DATABASES_ID", "SCHEMA_NAME", GridFragment.Parent).ToString();
            }

            list.Add(table);
            list.Add(schema);
            return list;
        }

        public List<string> GetDataTypes()
        {
            // Data types are fetched once per controller and then cached. An edit fetches them
            // again, so that the edited column's own type is appended below.
            if (dataTypes != null && GridFragment.LastClickedButton != MP_Button.MP_EditButton)
                return dataTypes;

            dataTypes = new List<string>();
            // No handler is set for this request; the response is read straight from Invoke's
            // return value.
            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql", "DataTypes", new List<object>(), true);
            bridgeRequest.SetResponseHandler(GridFragment, null);
            BridgeResponse bridgeResponse = BridgeCaller.Invoke(bridgeRequest);
            // A failed fetch is not cached.
            if (bridgeResponse.SingleResponse?.Success != true)
            {
                dataTypes = null;
                return new List<string>();
            }
            dataTypes.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                string dataType = GetColumnValueInScreen("SCREEN_MYSQL_TABLE_ADD_EDIT_ID", "DATA_TYPE", GridFragment.Parent).ToString();
                // The check ignores case: with "int" and "varchar" cached, a column of type
                // "VARCHAR" adds nothing, while a type not in the list is appended at the end.
                if (!dataTypes.Any(a => string.Equals(a, dataType, StringComparison.OrdinalIgnoreCase)))
                    dataTypes.Add(dataType);
            }

            return dataTypes;
        }

        public override bool deleteRow()
        {
            // Removes the row from the local table only; the server table changes only through the
            // script built in scriptTouched.
            Table.Rows.RemoveAt(GridFragment.SelectedRow);
            return true;
        }

        /// <summary>
        /// Copies the selected row into a TableColumn for the detail screen; SaveRow writes the
        /// same nine fields back.
        /// </summary>
        public override void editRow()
        {
            TableColumn tableColumn = new TableColumn();
            Row row = GetRowData(GridFragment.SelectedRow) as Row;
            tableColumn.Name = row.GetColumnValue("COLUMN_NAME", Table.Columns).ToString();
            tableColumn.Type = row.GetColumnValue("DATA_TYPE", Table.Columns).ToString();
            object length = row.GetColumnValue("CHARACTER_MAXIMUM_LENGTH", Table.Columns);
            // Missing length, precision or scale become 0 in the editor.
            // Long text lengths past the int range (longtext's 4294967295) show as int.MaxValue.
            tableColumn.Length = length != null ? (int)Math.Min(Convert.ToInt64(length), int.MaxValue) : 0;
            object precision = row.GetColumnValue("NUMERIC_PRECISION", Table.Columns);
            // Precision and scale go through Convert.ToInt32, so each must fit in an int.
            tableColumn.Precision = precision != null ? Convert.ToInt32(precision) : 0;
            object scale = row.GetColumnValue("NUMERIC_SCALE", Table.Columns);
            tableColumn.Scale = scale != null ? Convert.ToInt32(scale) : 0;
            // Yes/No flags compare ignoring case, so both the "YES" that SaveRow writes for
            // nullability and the "Yes" it writes for the key flag read back as true.
            tableColumn.Nullable = string.Equals(row.GetColumnValue("IS_NULLABLE", Table.Columns)?.ToString(), "Yes", StringComparison.OrdinalIgnoreCase);
            tableColumn.PrimaryKey = string.Equals(row.GetColumnValue("IS_PRIMARYKEY", Table.Columns)?.ToString(), "Yes", StringComparison.OrdinalIgnoreCase);
            tableColumn.Identity = string.Equals(row.GetColumnValue("EXTRA", Table.Columns)?.ToString(), "auto_increment", StringComparison.OrdinalIgnoreCase);
            tableColumn.DefaultValue = row.GetColumnValue("COLUMN_DEFAULT", Table.Columns)?.ToString();
            GridFragment.ShowDetail(tableColumn);
        }

        public override void addRow() => GridFragment.ShowDetail(new TableColumn());
        

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            TableColumn tableColumn = data as TableColumn;
            Row row = null;
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                row = new Row();
                // A new row's Order is one past the current count, so 3 existing rows give Order
                // 4; the row is appended before its values are filled in.
                row.Order = Rows.Count + 1;
                Rows.Add(row);
            }
            else 
            {
                // An edit overwrites the selected row in place.
                row = GetRowData(GridFragment.SelectedRow) as Row;           
            }

            row.SetColumnValue("COLUMN_NAME", tableColumn.Name, Table.Columns);
            row.SetColumnValue("DATA_TYPE", tableColumn.Type, Table.Columns);
            row.SetColumnValue("CHARACTER_MAXIMUM_LENGTH", tableColumn.Length, Table.Columns);
            row.SetColumnValue("NUMERIC_PRECISION", tableColumn.Precision, Table.Columns);
            row.SetColumnValue("NUMERIC_SCALE", tableColumn.Scale, Table.Columns);
            row.SetColumnValue("IS_NULLABLE", tableColumn.Nullable ? "YES" : "NO", Table.Columns);
            row.SetColumnValue("IS_PRIMARYKEY", tableColumn.PrimaryKey ? "Yes" : "No", Table.Columns);
            // EXTRA is replaced as a whole and becomes an empty string when the column is not an
            // identity.
            row.SetColumnValue("EXTRA", tableColumn.Identity ? "auto_increment" : "", Table.Columns);
            row.SetColumnValue("COLUMN_DEFAULT", tableColumn.DefaultValue, Table.Columns);
            return true;
        }

        public override void scriptTouched()
        {
            string message = null;
            if (string.IsNullOrWhiteSpace(TableAddEditFragment.Table.Text))
                message = ResourceManager.GetString(Resource.String.invalidTableName);

            // When both checks fail, the missing-columns message replaces the table-name one, so
            // only the later message is shown.
            if (Count() == 0)
                message = ResourceManager.GetString(Resource.String.noColumnsDefined);

            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageHelper.ShowMessage(message, true);
                return;
            }

            // Parameters go in fixed order: table name, database name, then the whole column
            // table.
            string databaseName = GetColumnValueInScreen("SCREEN_MYSQL_DATABASES_ID", "SCHEMA_NAME", GridFragment.Parent).ToString();
            List<object> parameters = new List<object>();
            parameters.Add(TableAddEditFragment.Table.Text);
            parameters.Add(databaseName);
            parameters.Add(Table);
            string method = null;
            // The parent screen's last button chooses the bridge method: Add creates the table and
            // Edit alters it.
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
                method = "CreateTable";

            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
                method = "AlterTable";

            Action<BridgeResponse> handler = (bridgeResponse) =>
            {
                try
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        // The first returned row is kept as ExtraData, a string, before the query
                        // screen opens; exceptions here are caught inside the handler and shown.
                        ExtraData = bridgeResponse.SingleResponse.Rows.First().ToString();
                        GridFragment.ShowQueryStudio();
                    }
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql", method, parameters, false);
            bridgeRequest.SetResponseHandler(GridFragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
