/*
 * Holds the column definitions of a table that is being created or altered, as rows of Table, and
 * edits them one at a time through TableColumn detail objects. editRow copies the selected row
 * into a TableColumn and shows it, and SaveRow writes the edited object back. SaveRow appends a
 * new row when the grid's last click was Add and overwrites the selected row otherwise.
 * GetDataTypes fetches the column type list from the bridge and caches it. scriptTouched checks
 * the table name and the column count, then sends the name, the owner and the whole Table to the
 * bridge's create or alter method. Two different "last clicked" buttons steer the flow: the parent
 * screen's button picks create or alter for the table, and GridFragment's button picks add or edit
 * for a single column.
 */
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.Oracle
{
    public class OracleTableAddEditDataController : TableDataController
    {
        /// <summary>
        /// Cached result of GetDataTypes; null means the list has not been fetched yet, or the last
        /// fetch failed and must be retried.
        /// </summary>
        private List<string> dataTypes;

        /// <summary>
        /// Gives null when GridFragment is some other fragment type, and scriptTouched reads
        /// Table.Text through it without a check.
        /// </summary>
        public OracleTableAddEditFragment TableAddEditFragment
        {
            get => GridFragment as OracleTableAddEditFragment;
        }

        /// <summary>
        /// The parent argument is not used; the only option passed to LoadPagedData is a PageSize
        /// of -1.
        /// </summary>
        public override void loadData(Parent parent)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("PageSize", -1);
            LoadPagedData(dict);
        }

        /// <summary>
        /// Returns the table name and the owner, in that order, read from the table and users
        /// screens when the parent screen's last click was Edit; when adding a table, both are
        /// empty strings.
        /// </summary>
        public List<object> tableParameters()
        {
            List<object> list = new List<object>();
            string owner = string.Empty;
            string table = string.Empty;
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                table = GetColumnValueInScreen("SCREEN_ORACLE_TABLE", "TABLE_NAME", GridFragment.Parent).ToString();
                owner = GetColumnValueInScreen("SCREEN_ORACLE_USERS", "USERNAME", GridFragment.Parent).ToString();
            }

            list.Add(table);
            list.Add(owner);
            return list;
        }

        public List<string> GetDataTypes()
        {
            // An edit fetches the types again, so that the edited column's own type is appended below.
            if (dataTypes != null && GridFragment.LastClickedButton != MP_Button.MP_EditButton)
                return dataTypes;

            dataTypes = new List<string>();
            // Calls the table class's datatypes method with no parameters and reads the result
            // straight from Invoke's return; the fragment is registered as the handler target with
            // no callback.
            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(OracleBridgeConstants.ORACLE_CLASS_TABLE, OracleBridgeConstants.ORACLE_METHOD_DATATYPES, new List<object>(), true);
            bridgeRequest.SetResponseHandler(GridFragment, null);
            BridgeResponse bridgeResponse = BridgeCaller.Invoke(bridgeRequest);
            // A missing response or a failure resets the cache to null, so the next call retries;
            // this caller gets a fresh empty list instead of the cache.
            if (bridgeResponse.SingleResponse?.Success != true)
            {
                dataTypes = null;
                return new List<string>();
            }
            // Cast<string> throws InvalidCastException if any returned row is not a string.
            dataTypes.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                string dataType = GetColumnValueInScreen("SCREEN_ORACLE_TABLE_ADD_EDIT_ID", "DATA_TYPE", GridFragment.Parent).ToString();
                // The comparison ignores case, so an edited column of type "number" is not added
                // again when the server lists "NUMBER"; a type the server does not list is
                // appended at the end.
                if (!dataTypes.Any(a => string.Equals(a, dataType, StringComparison.OrdinalIgnoreCase)))
                    dataTypes.Add(dataType);
            }

            return dataTypes;
        }

        public override bool deleteRow()
        {
            // Only the in-memory row is removed; the change is sent with the whole Table in
            // scriptTouched.
            Table.Rows.RemoveAt(GridFragment.SelectedRow);
            return true;
        }

        public override void editRow()
        {
            TableColumn tableColumn = new TableColumn();
            Row row = GetRowData(GridFragment.SelectedRow) as Row;
            tableColumn.Name = row.GetColumnValue("COLUMN_NAME", Table.Columns).ToString();
            tableColumn.Type = row.GetColumnValue("DATA_TYPE", Table.Columns).ToString();
            object length = row.GetColumnValue("DATA_LENGTH", Table.Columns);
            // An empty numeric cell becomes 0; Convert.ToInt32 accepts a boxed decimal or string,
            // so a DATA_LENGTH of 10.0 gives 10.
            tableColumn.Length = length != null ? Convert.ToInt32(length) : 0;
            object precision = row.GetColumnValue("DATA_PRECISION", Table.Columns);
            tableColumn.Precision = precision != null ? Convert.ToInt32(precision) : 0;
            object scale = row.GetColumnValue("DATA_SCALE", Table.Columns);
            tableColumn.Scale = scale != null ? Convert.ToInt32(scale) : 0;
            // These flags use the same strings SaveRow writes: NULLABLE "Y"/"N" and IS_PRIMARYKEY
            // "Yes"/"No", compared without regard to case; any other value, or an empty cell,
            // reads as false.
            tableColumn.Nullable = string.Equals(row.GetColumnValue("NULLABLE", Table.Columns)?.ToString(), "Y", StringComparison.OrdinalIgnoreCase);
            tableColumn.PrimaryKey = string.Equals(row.GetColumnValue("IS_PRIMARYKEY", Table.Columns)?.ToString(), "Yes", StringComparison.OrdinalIgnoreCase);
            tableColumn.DefaultValue = row.GetColumnValue("DATA_DEFAULT", Table.Columns)?.ToString();
            GridFragment.ShowDetail(tableColumn);
        }

        /// <summary>
        /// Starts from an empty TableColumn; because the last click is Add, SaveRow later appends
        /// the result as a new row.
        /// </summary>
        public override void addRow() => GridFragment.ShowDetail(new TableColumn());

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            TableColumn tableColumn = data as TableColumn;
            Row row = null;
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                row = new Row();
                // Order is set before the add, so it is one past the current count: with 3 rows,
                // the new row gets Order 4.
                row.Order = Rows.Count + 1;
                Rows.Add(row);
            }
            else
            {
                // Any click other than Add overwrites the selected row in place; the
                // detailFragment argument is not used.
                row = GetRowData(GridFragment.SelectedRow) as Row;
            }

            row.SetColumnValue("COLUMN_NAME", tableColumn.Name, Table.Columns);
            row.SetColumnValue("DATA_TYPE", tableColumn.Type, Table.Columns);
            row.SetColumnValue("DATA_LENGTH", tableColumn.Length, Table.Columns);
            row.SetColumnValue("DATA_PRECISION", tableColumn.Precision, Table.Columns);
            row.SetColumnValue("DATA_SCALE", tableColumn.Scale, Table.Columns);
            // Stored in the string forms that editRow reads back.
            row.SetColumnValue("NULLABLE", tableColumn.Nullable ? "Y" : "N", Table.Columns);
            row.SetColumnValue("IS_PRIMARYKEY", tableColumn.PrimaryKey ? "Yes" : "No", Table.Columns);
            row.SetColumnValue("DATA_DEFAULT", tableColumn.DefaultValue, Table.Columns);
            return true;
        }

        public override void scriptTouched()
        {
            string message = null;
            if (string.IsNullOrWhiteSpace(TableAddEditFragment.Table.Text))
                message = ResourceManager.GetString(Resource.String.invalidTableName);

            // This runs after the name check and overwrites its message, so when both checks fail
            // only the no-columns message is shown.
            if (Count() == 0)
                message = ResourceManager.GetString(Resource.String.noColumnsDefined);

            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageHelper.ShowMessage(message, true);
                return;
            }

            // The owner is always read here, unlike in tableParameters, which reads it only for an
            // edit.
            string owner = GetColumnValueInScreen("SCREEN_ORACLE_USERS", "USERNAME", GridFragment.Parent).ToString();
            List<object> parameters = new List<object>();
            parameters.Add(TableAddEditFragment.Table.Text);
            parameters.Add(owner);
            parameters.Add(Table);
            // The parent screen's last click picks the bridge method: Add creates the table and
            // Edit alters it.
            string method = null;
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
                method = OracleBridgeConstants.ORACLE_METHOD_TABLE_CREATE;

            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
                method = OracleBridgeConstants.ORACLE_METHOD_TABLE_ALTER;

            // Runs when the bridge answers. On success, the first returned row is stored in
            // ExtraData as text and the query studio is opened. A failed response does nothing
            // here, and an exception is shown through MessageHelper instead of being thrown.
            Action<BridgeResponse> handler = (bridgeResponse) =>
            {
                try
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        ExtraData = bridgeResponse.SingleResponse.Rows.First().ToString();
                        GridFragment.ShowQueryStudio();
                    }
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            };

            // Unlike GetDataTypes, this request does not read Invoke's return value; the result
            // arrives only through the handler.
            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(OracleBridgeConstants.ORACLE_CLASS_TABLE, method, parameters, false);
            bridgeRequest.SetResponseHandler(GridFragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
