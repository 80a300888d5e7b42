/*
 * Sends query-studio text to MySQL through the bridge's Script Execute call. It passes the query
 * text, the NonQuery flag and the current schema in that order. The reply goes to the caller's
 * handler, tied to this Fragment.
 */
using System;
using System.Collections.Generic;

using TelroTor.Model;
using TelroTor.Instruments;
using TelroTor.Controllers;
using TelroTor.Bridge;

namespace TelroTor.MySql
{
    public class MySqlQueryDataController : QueryDataController
    {
        public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {
            var requestParams = new List<object>();
            // When no schema is found, an empty string is sent, so the request always has three
            // parameters.
            var schema = GetColumnValueInScreen("SCREEN_MYSQL_DATABASES_ID", "SCHEMA_NAME", Fragment.Parent) ?? string.Empty;

            var requestProperties = new Dictionary<string, object>();
            requestProperties.Add("PageSize", -1);

            requestParams.Add(query.QueryText);
            requestParams.Add(query.NonQuery);
            requestParams.Add(schema);
            var request = BridgeRequest.AppMatrixBridgeRequest("BrideDex.Bridge.MySql.Script, BrideDex.Bridge.MySql", "Execute", requestParams, requestProperties);
            request.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(request);
        }
    }
}
