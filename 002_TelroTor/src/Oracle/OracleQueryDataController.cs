/*
 * Runs query-studio text against Oracle by sending it to the bridge Script class's Execute method.
 * The query is scoped to the owner selected on the users screen, and the response goes straight to
 * the caller's handler.
 */
using System.Collections.Generic;
using TelroTor.Bridge;
using TelroTor.Instruments;
using TelroTor.Controllers;
using TelroTor.Model;
using System;

namespace TelroTor.Oracle
{
    public class OracleQueryDataController : QueryDataController
    {
        public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {
            List<object> parameters = new List<object>();
            // With no users screen value, the owner is sent as an empty string rather than null.
            var owner = GetColumnValueInScreen("SCREEN_ORACLE_USERS", "USERNAME", Fragment.Parent) ?? string.Empty;

            Dictionary<string, object> optionalParameters = new Dictionary<string, object>();
            optionalParameters.Add("PageSize", -1);

            // Argument order is query text, NonQuery flag, owner.
            parameters.Add(query.QueryText);
            parameters.Add(query.NonQuery);
            parameters.Add(owner);

            BridgeRequest bridgeRequest = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.Oracle.Script, MakeProg.Bridge.Oracle", "Execute", parameters, optionalParameters, false);
            bridgeRequest.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
