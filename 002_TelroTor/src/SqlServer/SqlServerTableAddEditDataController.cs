/*
 * Backs the table designer grid, where each row describes one column of a table to create or
 * alter. Rows are copied into TableColumn objects for the detail form and written back after
 * saving, with the flags kept as Yes or No text. Data types come from the bridge and are cached
 * between calls. scriptTouched sends the table name, schema, database and the column Table to the
 * bridge and opens the returned script in the query studio. In tableParameters and scriptTouched,
 * add versus edit of the whole table comes from the parent table screen's last clicked button.
 */
using System;
using System.Collections.Generic;
using TelroTor.Controllers;
using System.Linq;
using TelroTor.Instruments;
using TelroTor.Bridge;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Controls;
using TelroTor.Model;

namespace TelroTor.SqlServer
{
    public class SqlServerTableAddEditDataController : TableDataController
    {
        List<string> dataTypes;

        /// <summary>
        /// Hides the base member so this grid's fragment is seen as the designer fragment; it is
        /// null for any other fragment type.
        /// </summary>
        public new SqlServerTableAddEditFragment TableAddEditFragment
        {
            get
            {
                return GridFragment as SqlServerTableAddEditFragment;
            }
        }

		public override void loadData(Parent parent)
		{
            var pageParameters = new Dictionary<string, object>();
            pageParameters.Add("PageSize", -1);
            LoadPagedData(pageParameters);
		}

        /// <summary>
        /// Builds the list table, schema, database. When the table screen was opened to add, table
        /// and schema stay empty strings.
        /// </summary>
        public List<object> tableParameters()
        {
            List<object> additionalParameters = new List<object>();
			

            String databaseName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", GridFragment.Parent) as String;

            String schemaName = String.Empty;
            String tableName = String.Empty;
			
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                tableName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Table", GridFragment.Parent).ToString();

                schemaName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Schema", GridFragment.Parent).ToString();

            }
            
            additionalParameters.Add(tableName);
            additionalParameters.Add(schemaName);
            additionalParameters.Add(databaseName);

            return additionalParameters;
        }

        public List<string> GetDataTypes()
        {
            // An edit fetches the types again, so that the edited column's own type is appended below.
            if (dataTypes != null && GridFragment.LastClickedButton != MP_Button.MP_EditButton)
            {
                return dataTypes;
            }
            dataTypes = new List<string>();

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(
                "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql",
                "GetSqlDataTypes", 
                new List<object>(),
                true
            );
            bridgeRequest.SetResponseHandler(GridFragment, null);
            // The reply is read from Invoke's return value rather than from a handler.
            BridgeResponse bridgeResponse = BridgeCaller.Invoke(bridgeRequest);
            // On failure the cache is cleared so the next call asks again, and an empty list is
            // returned.
            if (bridgeResponse.SingleResponse?.Success != true)
            {
                dataTypes = null;
                return new List<string>();
            }
            dataTypes.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());

            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                // in case of altering the table, the old type for the table may not exist in the list
                String columnType = GetColumnValueInScreen("SCREEN_SQLSERVER_TABLE_ADD_EDIT_ID", "Type", GridFragment.Parent).ToString();
                // Compared case-insensitively, so int and INT count as the same type.
                if (!dataTypes.Any(a => string.Equals(a, columnType, StringComparison.InvariantCultureIgnoreCase)))
                {
                    dataTypes.Add(columnType);
                }
            }

            return dataTypes;
        }

        public override bool deleteRow()
        {
            // Removes the row straight from Table.Rows; the change reaches the server only through
            // the script built in scriptTouched.
            Table.Rows.RemoveAt(GridFragment.SelectedRow);
            return true;
        }

		public override  void editRow()
		{
			TableColumn tableColumn = new TableColumn();
            Row row = GetRowData(GridFragment.SelectedRow) as Row;

            tableColumn.Name = row.GetColumnValue("Name", Table.Columns).ToString();
            tableColumn.Type = row.GetColumnValue("Type", Table.Columns).ToString();
            var length = row.GetColumnValue("Length", Table.Columns);
            // A missing length, precision or scale becomes 0.
            tableColumn.Length = length == null ? 0 : Convert.ToInt32(length);
            var precision = row.GetColumnValue("Precision", Table.Columns);
            tableColumn.Precision = precision == null ? 0 : Convert.ToInt32(precision);
            var scale = row.GetColumnValue("Scale", Table.Columns);
            tableColumn.Scale = scale == null ? 0 : Convert.ToInt32(scale);
            // A flag is true only for the text Yes, in any case; a null or any other value gives
            // false.
            tableColumn.Nullable = string.Equals(row.GetColumnValue("IsNullable", Table.Columns)?.ToString(), "Yes", StringComparison.InvariantCultureIgnoreCase);
            tableColumn.PrimaryKey = string.Equals(row.GetColumnValue("IsPrimaryKey", Table.Columns)?.ToString(), "Yes", StringComparison.InvariantCultureIgnoreCase);
            tableColumn.Identity = string.Equals(row.GetColumnValue("IsIdentity", Table.Columns)?.ToString(), "Yes", StringComparison.InvariantCultureIgnoreCase);
            tableColumn.DefaultValue = row.GetColumnValue("Default", Table.Columns)?.ToString();

			GridFragment.ShowDetail(tableColumn);
        }

		public override void addRow()
		{
			GridFragment.ShowDetail(new TableColumn());
		}

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            TableColumn tableColumn = data as TableColumn;

            Row row = null;
            // A new row gets the next order, e.g. 3 rows give Order 4. Otherwise the selected row
            // is changed in place.
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                row = new Row();
                row.Order = Rows.Count + 1;
                Rows.Add(row);
            }
            else
            {
                row = GetRowData(GridFragment.SelectedRow) as Row;
            }

            row.SetColumnValue("Name", tableColumn.Name, Table.Columns);
            row.SetColumnValue("Type", tableColumn.Type, Table.Columns);
            row.SetColumnValue("Length", tableColumn.Length, Table.Columns);
            row.SetColumnValue("Precision", tableColumn.Precision, Table.Columns);
            row.SetColumnValue("Scale", tableColumn.Scale, Table.Columns);
            // Flags are written back as Yes or No, the same text editRow reads.
            row.SetColumnValue("IsNullable", tableColumn.Nullable ? "Yes" : "No", Table.Columns);
            row.SetColumnValue("IsPrimaryKey", tableColumn.PrimaryKey ? "Yes" : "No", Table.Columns);
            row.SetColumnValue("IsIdentity", tableColumn.Identity ? "Yes" : "No", Table.Columns);
            row.SetColumnValue("Default", tableColumn.DefaultValue, Table.Columns);
            return true;
        }

        public override void scriptTouched()
        {
            List<string> errors = new List<string>();
            if (string.IsNullOrWhiteSpace(TableAddEditFragment.Table.Text))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidTableName));
            }

            if (Count() == 0)
            {
                errors.Add(ResourceManager.GetString(Resource.String.noColumnsDefined));
            }

            // Nothing is sent while the table name is blank or no column is defined; both errors
            // can be shown at once.
            if (errors.Any())
            {
                MessageHelper.ShowMessage(errors, true);
                return;
            }

            String schemaName = TableAddEditFragment.Schema.SelectedItem.ToString();

            String databaseName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", GridFragment.Parent).ToString();

            List<object> additionalParameters = new List<object>();
            additionalParameters.Add(TableAddEditFragment.Table.Text);
            additionalParameters.Add(schemaName);
            additionalParameters.Add(databaseName);
            // The column grid's Table goes fourth, followed by S.
            additionalParameters.Add(Table);
            additionalParameters.Add("S");

            string tableCommand = null;
            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                tableCommand = "CreateTable";
            }

            if (GridFragment.Parent.DataController.Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                tableCommand = "AlterTable";
            }

            // The first reply row goes into ExtraData as text for the query studio. Any exception
            // in the handler is shown as a message.
            Action<BridgeResponse> action = (BridgeResponse bridgeResponse) => {
                try
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        ExtraData = bridgeResponse.SingleResponse.Rows.First().ToString();
                        GridFragment.ShowQueryStudio();
                    }
                }
                catch (Exception ex)
                {
                    MessageHelper.ShowException(ex);
                }
            };
            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(
                "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql",
                tableCommand,
                additionalParameters
            );
            bridgeRequest.SetResponseHandler(GridFragment, action);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
