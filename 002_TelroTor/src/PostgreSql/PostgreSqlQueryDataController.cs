/*
 * Sends free-form SQL to the bridge's PostgreSQL script executor as a matrix request, aimed at the
 * database selected on the databases screen, and passes the reply to the caller's handler.
 */
using System.Collections.Generic;
using TelroTor.Controllers;
using TelroTor.Model;
using System;
using TelroTor.Fragments;

namespace TelroTor.PostgreSql
{
    public class PostgreSqlQueryDataController : QueryDataController
    {

        public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
        {
            var parameters = new List<object>();

            // With no database selected an empty string is sent, so this parameter is never null.
            var database = GetColumnValueInScreen("SCREEN_POSTGRESQL_DATABASES", "datname", Fragment.Parent) ?? string.Empty;

            Dictionary<string, object> properties = new Dictionary<string, object>() {
                { "PageSize", -1 }
            };


            // The parameters are positional: query text, then the non-query flag ("S" or "N" from
            // the query view), then the database.
            parameters.Add(query.QueryText);
            parameters.Add(query.NonQuery);
            parameters.Add(database);

            var bridgeRequest = TelroTor.Model.BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.PostgreSql.Script, MakeProg.Bridge.PostgreSql", "Execute", parameters, properties, false);
            bridgeRequest.SetResponseHandler(Fragment, handler);

            TelroTor.Bridge.BridgeCaller.Invoke(bridgeRequest);
        }

        public PostgreSqlQueryDataController()
        {
        }
    }
}
