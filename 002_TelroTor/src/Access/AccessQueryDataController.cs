/*
 * Sends a query's text and its non-query flag to the bridge's "Execute" call as a matrix request,
 * with PageSize set to -1 in the options. The response goes to the caller's handler, bound to this
 * fragment.
 */
using System;
using System.Collections.Generic;

using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Access
{
    public class AccessQueryDataController : QueryDataController
    {
        #region implementation
        public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {
            List<Object> values = new List<object>();
            Dictionary<string, object> options = new Dictionary<string, object>()
                {
                    {"PageSize", -1}
                };

            // Values are positional: the query text first, then the non-query flag.
            values.Add(query.QueryText);
            values.Add(query.NonQuery);

            BridgeRequest bridgeRequest = BridgeRequest.AppMatrixBridgeRequest("BrideDex.Bridge.Access.Script, BrideDex.Bridge.Access",
                "Execute", values, options, false);
            bridgeRequest.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
        #endregion
    }
}
