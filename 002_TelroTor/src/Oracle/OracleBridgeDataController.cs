/*
 * Drives the Oracle object grid's extra actions: scripting the selected object, building a drop
 * statement, and opening the add/edit, dependency and reference screens. Script and drop both end
 * by putting SQL text in ExtraData and then opening the query studio. Script gets its text
 * asynchronously from the bridge, while drop builds it locally. The navigation actions repoint the
 * grid screen's ChildScreen for one call and restore it afterwards.
 */
using TelroTor.Instruments;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.Oracle
{
    public class OracleBridgeDataController : TableDataController
    {
        /// <summary>
        /// The object name comes from the selected row's first key field. The owner comes from the
        /// USERNAME column of the ancestor Oracle users screen. A script for them is then requested
        /// from the bridge's Database class.
        /// </summary>
        public override void scriptTouched()
        {
            if (!isRowSelected()) return;

            OracleBridgeScreenData oracleBridgeScreenData = Fragment.Screen as OracleBridgeScreenData;

            string entity = oracleBridgeScreenData.BridgeEntity;
            Row currentRow = GetRowData(Fragment.SelectedRow) as Row;
            string objectName = currentRow.GetColumnValue(oracleBridgeScreenData.KeyFields.First(), Table.Columns)?.ToString();
            string objectOwner = GetColumnValueInScreen("SCREEN_ORACLE_USERS", "USERNAME", Fragment.Parent) as string;

            // Foreign-key constraints need a different script entity. A constraint row with
            // CONSTRAINT_TYPE "R" is sent as REF_CONSTRAINT, and any other type keeps the screen's
            // BridgeEntity.
            if (GridFragment.Screen.ID == "SCREEN_ORACLE_TABLE_CONSTRAINT")
            {
                string constraintType = currentRow.GetColumnValue("CONSTRAINT_TYPE", Table.Columns)?.ToString();
                if (constraintType == "R") entity = "REF_CONSTRAINT";
            }

            // The order name, owner, entity is the positional order of the bridge call's
            // arguments.
            List<object> parameters = new List<object> { objectName, objectOwner, entity};
            Dictionary<string, object> optionalParameters = new Dictionary<string, object>();
            optionalParameters.Add("PageSize", -1);

            Action < BridgeResponse> responseHandler = (bridgeResponse) =>
            {
                // Failed or empty responses are ignored, so the query studio opens only when a
                // script came back. The script is read from the QUERY column of the first row of
                // the first table.
                if (bridgeResponse?.MatrixResponse?.Success ?? false)
                {
                    Table scriptTable = bridgeResponse.MatrixResponse.Tables.First();
                    ExtraData = scriptTable.Rows.First().GetColumnValue("QUERY", scriptTable.Columns);
                    GridFragment.ShowQueryStudio();
                }
            };
            BridgeRequest bridgeRequest = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.Oracle.Database, MakeProg.Bridge.Oracle", "Script", parameters, optionalParameters, false);
            bridgeRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Only the table screen gets a drop statement. Each identifier is quoted and any embedded
        /// double quote is doubled, so owner HR and table MY"T give DROP TABLE "HR"."MY""T". The
        /// method returns false on every screen, and the statement is only placed in the query
        /// studio, not run by this method.
        /// </summary>
        public override bool deleteRow()
        {
            if (Fragment.Screen.ID == "SCREEN_ORACLE_TABLE")
            {
                string objectOwner = GetColumnValueInScreen("SCREEN_ORACLE_USERS", "USERNAME", GridFragment.Parent) as string;
                string objectName = GetColumnValueInScreen("SCREEN_ORACLE_TABLE", "TABLE_NAME", GridFragment.Parent) as string;
                ExtraData = $"DROP TABLE \"{objectOwner?.Replace("\"", "\"\"")}\".\"{objectName?.Replace("\"", "\"\"")}\" ";
                GridFragment.ShowQueryStudio();
            }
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
        /// Add and edit share one screen. ChildScreen is swapped to the add/edit screen only for
        /// the ShowNextScreen call and then restored, so the grid's configured child screen is
        /// unchanged afterwards. On other screens nothing happens.
        /// </summary>
        void ShowTableAddEditScreen()
        {
            if (GridFragment.Screen.ID == "SCREEN_ORACLE_TABLE")
            {
                string nextScreenId = GridFragment.Screen.ChildScreen;
                GridFragment.Screen.ChildScreen = "SCREEN_ORACLE_TABLE_ADD_EDIT_ID";
                GridFragment.ShowNextScreen(true);
                GridFragment.Screen.ChildScreen = nextScreenId;
            }
        }

        /// <summary>
        /// Uses the same swap-and-restore of ChildScreen as ShowTableAddEditScreen, guarded by a
        /// row selection, and targets the dependency screen.
        /// </summary>
        public override void dependencyTouched()
        {
            if (!isRowSelected()) return;

            string nextScreenId = GridFragment.Screen.ChildScreen;
            GridFragment.Screen.ChildScreen = "SCREEN_ORACLE_DEPENDENCY";
            GridFragment.ShowNextScreen(true);
            GridFragment.Screen.ChildScreen = nextScreenId;
        }

        /// <summary>
        /// Same as dependencyTouched, but for the reference screen.
        /// </summary>
        public override void referenceTouched()
        {
            if (!isRowSelected()) return;

            string nextScreenId = GridFragment.Screen.ChildScreen;
            GridFragment.Screen.ChildScreen = "SCREEN_ORACLE_REFERENCE";
            GridFragment.ShowNextScreen(true);
            GridFragment.Screen.ChildScreen = nextScreenId;
        }
    }
}
