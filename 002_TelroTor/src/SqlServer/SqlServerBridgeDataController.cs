/*
 * Handles the action buttons on the SQL Server object screens. Each action reads the selected row
 * and its ancestors' rows through GetColumnValueInScreen, then either sends a bridge request with
 * BridgeRequest.AppSingleBridgeRequest and BridgeCaller.Invoke or runs SQL text through
 * SqlServerQueryDataController.ExecuteSql, and reacts in a response handler. Script and drop-table
 * replies go into ExtraData and open in the query studio, while size and help results open on the
 * query result screen. The script, size, help and job actions return at once when no row is
 * selected. Add and edit act only on the table list screen.
 */
using System;
using System.Collections.Generic;
using TelroTor.Controllers;
using TelroTor.Model;
using System.Linq;
using TelroTor.Instruments;
using TelroTor.Bridge;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using TelroTor.Fragments;

namespace TelroTor.SqlServer
{
    public class SqlServerBridgeDataController : TableDataController
    {
        public override void scriptTouched()
        {
            if (!isRowSelected())
            {
                return;
            }

            SqlServerBridgeScreenData screen = Fragment.Screen as SqlServerBridgeScreenData;
            string command = screen.BridgeEntity;
            List<object> additionalParameters = buildParameters(screen.ScriptParameters); 
            if (!string.IsNullOrWhiteSpace(command))
            {
                // The bridge entity goes first, ahead of the parameters built from
                // ScriptParameters; when the entity is blank, only those parameters are sent.
                additionalParameters.Insert(0, command);
            }

            Action<BridgeResponse> action = (BridgeResponse bridgeResponse) => {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    // The first reply row is left in ExtraData for the query studio that opens
                    // next.
                    ExtraData = bridgeResponse.SingleResponse.Rows.First();
                    GridFragment.ShowQueryStudio();
                }
            };
            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(
                screen.BridgeType,
                "GetScript", 
                additionalParameters
            );
            bridgeRequest.SetResponseHandler(Fragment, action);
            BridgeCaller.Invoke(bridgeRequest);
        }

        public override void sizeTouched()
        {
            if (!isRowSelected())
            {
                return;
            }

            SqlServerBridgeScreenData screen = Fragment.Screen as SqlServerBridgeScreenData;
            String script = null;
            
            // The database always comes from the databases screen up the Parent chain and is
            // passed to ExecuteSql as the database to run in.
            String databaseName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", GridFragment.Parent) as String;
            
            if (screen.ID == "SCREEN_SQLSERVER_DATABASES")
            {
                script = "sp_spaceused";
            }

            // On the table screen both parts pass through QuoteName inside one pair of brackets,
            // e.g. schema dbo and table Orders give sp_spaceused [dbo.Orders]. On any screen other
            // than these two, script stays null.
            if (screen.ID == "SCREEN_SQLSERVER_DATABASE_TABLE")
            {
                object schemaName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Schema", GridFragment.Parent);
                object tableName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Table", GridFragment.Parent);
                script = $"sp_spaceused [{QuoteName(schemaName)}.{QuoteName(tableName)}]";
            }

            Action<BridgeResponse> action = (BridgeResponse bridgeResponse) => {
                if (bridgeResponse?.MatrixResponse?.Success == true)
                {
                    ExtraData = bridgeResponse.MatrixResponse;
                    string childname = screen.ChildScreen;
                    // ChildScreen is swapped so ShowNextScreen opens the query result screen, then
                    // put back so this screen keeps its usual child for later navigation.
                    screen.ChildScreen = "SCREEN_QUERY_RESULT";
                    GridFragment.ShowNextScreen(true);
                    screen.ChildScreen = childname;
                }
            };
            SqlServerQueryDataController.ExecuteSql(databaseName, script, action, GridFragment);
        }

        public override void helpTouched(TelroTor.Controls.ImageButton button)
        {
            if (!isRowSelected())
            {
                return;
            }

            String script = null;
            SqlServerBridgeScreenData screen = Fragment.Screen as SqlServerBridgeScreenData;
            String schemaName = GetColumnValueInScreen(screen.ID, "Schema", GridFragment.Parent) as String;
            // The object name comes from the current screen's first key field, and the schema from
            // its Schema column.
            String name = GetColumnValueInScreen(screen.ID, screen.KeyFields.First(), GridFragment.Parent) as String;

            String databaseName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", GridFragment.Parent) as String;
            
            // security user do not have schema.. 
            if (screen.ID == "SCREEN_SQLSERVER_DB_SECURITY_USER_ID")
            {
                schemaName = null;
            }

            // A blank schema falls back to the table screen's Schema column; for the security user
            // screen, whose schema was cleared above, this is the only source.
            if (string.IsNullOrWhiteSpace(schemaName))
            {
                schemaName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Schema", GridFragment.Parent) as String;
            }

            // Index and trigger screens run the help command on the owning table or view, not on
            // the selected index or trigger.
            if (screen.ID == "SCREEN_SQLSERVER_TABLE_INDEX_ID" || screen.ID == "SCREEN_SQLSERVER_TABLE_TRIIGER_ID") 
            { 
                name = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Table", GridFragment.Parent) as String;
            }

            if (screen.ID == "SCREEN_SQLSERVER_VIEW_INDEX_ID" || screen.ID == "SCREEN_SQLSERVER_VIEW_TRIGGER_ID") 
            { 
                name = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_VIEW", "View", GridFragment.Parent) as String;
            }
           
            // With HelpCommand X, schema dbo and name Orders the script is X [dbo.Orders]; without
            // a schema it is X [Orders].
            if (!string.IsNullOrWhiteSpace(schemaName))
            {
                script = $"{screen.HelpCommand} [{QuoteName(schemaName)}.{QuoteName(name)}]";
            }
            else
            {
                script = $"{screen.HelpCommand} [{QuoteName(name)}]";
            }

            
            Action<BridgeResponse> action = (BridgeResponse bridgeResponse) => {
                if (bridgeResponse?.MatrixResponse?.Success == true)
                {
                    ExtraData = bridgeResponse.MatrixResponse;
                    string childname = screen.ChildScreen;
                    screen.ChildScreen = "SCREEN_QUERY_RESULT";
                    GridFragment.ShowNextScreen(true);
                    screen.ChildScreen = childname;
                }
            };
            SqlServerQueryDataController.ExecuteSql(databaseName, script, action, GridFragment);
        }

        /// <summary>
        /// Doubles every closing bracket so one inside a name cannot end the bracketed identifier,
        /// e.g. a]b becomes a]]b; a null value stays null.
        /// </summary>
        private static string QuoteName(object value)
        {
            return value?.ToString()?.Replace("]", "]]");
        }

        public void showAgentAction(MP_Button button)
        {
            if (!isRowSelected())
            {
                return;
            }

            // The start button gives Start; any other button gives Stop.
            string action = button == MP_Button.MP_StartButton ? "Start" : "Stop";
            MessageHelper.ConfirmMessage(GridFragment.MainActivity, "Confirmation", action + " the job?", "Ok", "Cancel", () => {
                // The job name is read only when the user confirms, from the agent job screen up
                // the Parent chain.
                String jobName = GetColumnValueInScreen("SCREEN_SQLSERVER_AGENT_JOB_ID", "Job", GridFragment.Parent) as String;
                List<object> additionalParameters = new List<object> { jobName, action };
                Action<BridgeResponse> responseHandler = (BridgeResponse bridgeResponse) => {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        // The reply's first row is shown as a message.
                        MessageHelper.ShowMessage(bridgeResponse.SingleResponse.Rows.First() as string, false);
                    }
                };
                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(
                    "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql",
                    "ChangeJobState", 
                    additionalParameters
                );
                bridgeRequest.SetResponseHandler(GridFragment, responseHandler);
                BridgeCaller.Invoke(bridgeRequest);
            });
        }

		public override bool deleteRow()
		{
			// Only the table screen sends anything; as in scriptTouched, the first reply row is
			// opened in the query studio.
			if (Fragment.Screen.ID == "SCREEN_SQLSERVER_DATABASE_TABLE")
            {
                String schemaName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Schema", GridFragment.Parent) as String;
                String tableName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASE_TABLE", "Table", GridFragment.Parent) as String;
                String databaseName = GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", GridFragment.Parent) as String;
                List<object> additionalParameters = new List<object> { tableName, schemaName, databaseName, "S" };

                Action<BridgeResponse> action = (BridgeResponse bridgeResponse) =>
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        ExtraData = bridgeResponse.SingleResponse.Rows.First();
                        GridFragment.ShowQueryStudio();
                    }
                };
                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest(
                    "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql",
                    "DropTable", 
                    additionalParameters
                );
                bridgeRequest.SetResponseHandler(Fragment, action);
                BridgeCaller.Invoke(bridgeRequest);
            }
			// Returns false for every screen.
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

		/// <summary>
		/// On the table list screen, ChildScreen points at the column editor for one ShowNextScreen
		/// call and is then restored. On other screens, add and edit do nothing.
		/// </summary>
		private void ShowTableAddEditScreen()
		{
			if (GridFragment.Screen.ID == "SCREEN_SQLSERVER_DATABASE_TABLE")
			{
				string childname = GridFragment.Screen.ChildScreen;
				GridFragment.Screen.ChildScreen = "SCREEN_SQLSERVER_TABLE_ADD_EDIT_ID";
				GridFragment.ShowNextScreen(true);
				GridFragment.Screen.ChildScreen = childname;
			}
		}
    }
}
