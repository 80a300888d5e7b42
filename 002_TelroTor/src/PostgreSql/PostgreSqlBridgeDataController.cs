/*
 * Fetches a generated script for the selected row of a PostgreSQL grid from the bridge and opens
 * it in the query studio. It sends the row's key values, the database and schema chosen on parent
 * screens and the screen's entity name as one matrix request. The handler stores the returned text
 * in ExtraData before ShowQueryStudio runs.
 */
using System;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.PostgreSql
{
    public class PostgreSqlBridgeDataController : TableDataController
    {

        #region  Overridden Methods
        public override void scriptTouched()
        {

            // Nothing is requested when no row is selected.
            if (!isRowSelected())
                return;
            PostgreSqlBridgeScreenData screen = Fragment.Screen as PostgreSqlBridgeScreenData;
            string bridgeEntity = screen.BridgeEntity;   

            Row row = GetRowData(Fragment.SelectedRow) as Row;
            List<object> keys = new List<object>();
            foreach (string keyField in screen.KeyFields)
            {
                // A key field listed in BridgeParameters takes its value from the selected row of
                // the named parent screen instead of this row. Either way the keys keep the order
                // of KeyFields.
                if (screen.BridgeParameters.ContainsKey(keyField))
                {
                    keys.Add(GetColumnValueInScreen(screen.BridgeParameters[keyField], keyField, GridFragment.Parent));
                }
                else
                {
                    keys.Add(row.GetColumnValue(keyField, Table.Columns));
                } 
            }
            
            string schema = GetColumnValueInScreen("SCREEN_POSTGRESQL_SCHEMA", "schema_name", Fragment.Parent) as string;
            string database = GetColumnValueInScreen("SCREEN_POSTGRESQL_DATABASES", "datname", Fragment.Parent) as string;

            // The parameters are positional: database, key list, schema, entity.
            var parameters = new List<object> { database, keys, schema, bridgeEntity };

            // Applied to the MatrixRequest by reflection in BridgeCaller.InvokeMatrix.
            Dictionary<string, object> properties = new Dictionary<string, object>() {
                { "PageSize", -1 }
            };

            Action<BridgeResponse> handler = delegate (BridgeResponse bridgeResponse) {

                // A missing or failed response leaves ExtraData unchanged and does not open the
                // studio. On success the script is the "text" column of the first row of the first
                // table.
                if(bridgeResponse?.MatrixResponse?.Success == true)
                {
                    Table table = bridgeResponse.MatrixResponse.Tables.First();
                    ExtraData = table.Rows.First().GetColumnValue("text", table.Columns);

                    GridFragment.ShowQueryStudio();
                }
            };

            var bridgeRequest = TelroTor.Model.BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.PostgreSql.Database, MakeProg.Bridge.PostgreSql", "Script", parameters, properties, false);
            bridgeRequest.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
        #endregion

        #region Constructors and Destructors

        public PostgreSqlBridgeDataController()
        {
        }

        #endregion
    }
}
