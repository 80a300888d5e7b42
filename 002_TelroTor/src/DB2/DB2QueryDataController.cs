/*
 * Sends a query to the DB2 bridge's Execute method with a PageSize option of -1, scoped to the
 * schema chosen on the schema screen. It hands the response to the caller's handler.
 */
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Model;
using System;
using System.Collections.Generic;

namespace TelroTor.DB2
{
    public class DB2QueryDataController : QueryDataController
    {
        public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {
            var parameters = new List<object>();

            var selectedSchema = GetColumnValueInScreen("SCREEN_DB2_SCREEN_DB2_SCHEMA", "SCHEMANAME", Fragment.Parent) ?? string.Empty;

            var options = new Dictionary<string, object>
            {
                { "PageSize", -1 }
            };

            // The order is query text, then the non-query flag, then the schema. An unset schema
            // is sent as an empty string.
            parameters.Add(query.QueryText);
            parameters.Add(query.NonQuery);
            parameters.Add(selectedSchema);

            var request = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.DB2.Script, MakeProg.Bridge.DB2", "Execute", parameters, options, false);
            request.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(request);
        }
    }
}
