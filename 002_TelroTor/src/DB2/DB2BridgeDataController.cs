using System;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Model;

namespace TelroTor.DB2
{
    public class DB2BridgeDataController : TableDataController
    {
        public override void scriptTouched()
        {
            // Without a selected row there is no object to script, so nothing is sent.
            if (!isRowSelected())
            {
                return;
            }

            var screen = Fragment.Screen as DB2BridgeScreenData;
            var bridgeEntity = screen.BridgeEntity;
            var row = GetRowData(Fragment.SelectedRow);
            // The object's name is read from the first key field of the selected row. The cast
            // to Row throws on other row types.
            var objectName = (row as Row).GetColumnValue(screen.KeyFields.First(), Table.Columns)?.ToString();
            // Unlike the query controller, this stays null when no schema screen value is found.
            var selectedSchema = GetColumnValueInScreen("SCREEN_DB2_SCREEN_DB2_SCHEMA", "SCHEMANAME", Fragment.Parent) as string;

            // The order is fixed by the bridge method: object name, selected schema, object
            // kind.
            var parameters = new List<object>
            {
                objectName,
                selectedSchema,
                bridgeEntity
            };

            var options = new Dictionary<string, object>
            {
                { "PageSize", -1 }
            };

            Action<BridgeResponse> handler = (bridgeResponse) =>
            {
                if (bridgeResponse?.MatrixResponse?.Success ?? false)
                {
                    // The script text is read from the TEXT column of the first row of the first
                    // table. Empty results throw inside the handler.
                    var table = bridgeResponse.MatrixResponse.Tables.First();
                    ExtraData = table.Rows.First().GetColumnValue("TEXT", table.Columns);
                    GridFragment.ShowQueryStudio();
                }
            };

            var request = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.DB2.Database, MakeProg.Bridge.DB2", "Script", parameters, options, false);
            request.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(request);
        }
    }
}
