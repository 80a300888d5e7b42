/*
 * Handles grid actions on MySQL object screens. Scripting the selected row sends a bridge request
 * for its CREATE statement. On success the script is stored in ExtraData and the query studio
 * opens. Deleting a table does not delete it; it writes a DROP TABLE statement into ExtraData and
 * opens the query studio instead. Adding and editing both open the table add/edit screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TelroTor.Model;
using TelroTor.Bridge;
using TelroTor.Instruments;
using TelroTor.Controllers;

namespace TelroTor.MySql
{
    public class MySqlBridgeDataController : TableDataController
    {
        public override void scriptTouched()
        {
            
            // Without a selected row there is no name to script, so no request is sent.
            if (!isRowSelected())
            {
                return;
            }

            var bridgeScreenData = Fragment.Screen as MySqlBridgeScreenData;

            // BridgeEntity is sent as the object type and also names the result column: a value of
            // TABLE reads the column "CREATE TABLE".
            var type = bridgeScreenData.BridgeEntity;

            var name = (GetRowData(Fragment.SelectedRow) as Row).GetColumnValue(bridgeScreenData.KeyFields.First(), Table.Columns)?.ToString();
            var schema = GetColumnValueInScreen("SCREEN_MYSQL_DATABASES_ID", "SCHEMA_NAME", Fragment.Parent) as string;

            var requestParams = new List<object>() { name, schema, type };

            var requestProperties = new Dictionary<string, object>();
            requestProperties.Add("PageSize", -1);



            Action<BridgeResponse> handler = delegate (BridgeResponse bridgeResponse) {
                // Only a successful response does anything; a failed or empty response leaves
                // ExtraData unchanged and shows nothing.
                if (bridgeResponse?.MatrixResponse?.Success ?? false)
                {
                    var scriptColumnName = $"CREATE {type}";

                    var objectTable = bridgeResponse.MatrixResponse.Tables.First();
                    var row = objectTable.Rows.First();

                    // ExtraData is set before ShowQueryStudio is called, the same pairing
                    // deleteRow uses.
                    ExtraData = row.GetColumnValue(scriptColumnName, objectTable.Columns);
                    GridFragment.ShowQueryStudio();
                }
            };

            var request = BridgeRequest.AppMatrixBridgeRequest("BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql", "Script", requestParams, requestProperties);
            request.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(request);


        }

        public override bool deleteRow()
        {
            if(Fragment.Screen.ID == "SCREEN_MYSQL_TABLE")
            {
                var schema = GetColumnValueInScreen("SCREEN_MYSQL_DATABASES_ID", "SCHEMA_NAME", GridFragment.Parent) as string;
                var name = GetColumnValueInScreen("SCREEN_MYSQL_TABLE", "TABLE_NAME", GridFragment.Parent) as string;
                // Backticks are doubled so a name stays inside its quoted identifier, e.g. a`b
                // becomes `a``b`.
                ExtraData = string.Format("DROP TABLE `{0}`.`{1}` ", schema?.Replace("`", "``"), name?.Replace("`", "``"));
                GridFragment.ShowQueryStudio();
            }

            // Returns false in every case; the drop is only staged as text for the user to run.
            return false;
        }

        public override void addRow()
        {
            ShowTableAddEditScreen();
        }

        public override void editRow()
        {
            ShowTableAddEditScreen();
        }

        private void ShowTableAddEditScreen()
        {
            if(GridFragment.Screen.ID == "SCREEN_MYSQL_TABLE")
            {
                var childScreenStore = GridFragment.Screen.ChildScreen;
                // ChildScreen is swapped only for this one navigation and restored right after, so
                // this screen's usual child is kept for later navigation.
                GridFragment.Screen.ChildScreen = "SCREEN_MYSQL_TABLE_ADD_EDIT_ID";
                GridFragment.ShowNextScreen(true);
                GridFragment.Screen.ChildScreen = childScreenStore;
            }
        }
    }
}
