/*
 * When a grid row is selected, this gathers key values for the screen's key fields and sends them
 * to the bridge's "Script" call together with the screen's bridge entity. On a successful single
 * response, it stores the first returned row in ExtraData and opens the query studio. A key value
 * comes from the parent screen when a bridge parameter maps that column; otherwise it comes from
 * the selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Access
{
    public class AccessBridgeDataController : TableDataController
    {
        #region UI Events
        public override void scriptTouched()
        {
            if (!isRowSelected())
            {
                return;
            }

            AccessBridgeScreenData bridgedScreenData = Fragment.Screen as AccessBridgeScreenData;
            string bridgeEntity = bridgedScreenData.BridgeEntity;

            Row row = GetRowData(Fragment.SelectedRow) as Row;

            List<Object> keyValues = new List<object>();
            Action<BridgeResponse> action;

            // Key values follow the order of KeyFields, so the receiving side gets them by
            // position. A bridge parameter for a column takes precedence over the row's own value.
            foreach (string columnName in bridgedScreenData.KeyFields)
            {
                if (bridgedScreenData.BridgeParameters.ContainsKey(columnName))
                {
                    keyValues.Add(GetColumnValueInScreen(bridgedScreenData.BridgeParameters[columnName], columnName, GridFragment.Parent));
                }
                else
                {
                    keyValues.Add(row.GetColumnValue(columnName, Table.Columns));
                }
            }

            // The payload has two elements: the whole key list as one nested element, then the
            // entity name.
            List<Object> values = new List<object>()
                {
                    keyValues,
                    bridgeEntity
                };

            // This runs when the response arrives. A null or unsuccessful response leaves
            // ExtraData and the screen unchanged.
            action = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    ExtraData = bridgeResponse.SingleResponse.Rows.First();
                    GridFragment.ShowQueryStudio();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Access.Database, BrideDex.Bridge.Access",
                "Script", values, false);
            bridgeRequest.SetResponseHandler(Fragment, action);
            BridgeCaller.Invoke(bridgeRequest);
        }
        #endregion
    }
}
