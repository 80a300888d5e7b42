/*
 * Sends SQL text to the bridge's SQL script Execute call. ExecuteQuery takes the query's text and
 * non-query flag plus the database picked on the databases screen. The static ExecuteSql takes the
 * database and text directly and always sends "N" as the flag. Both pass the same options and
 * route the response to the handler through the fragment or caller.
 */
using System;
using System.Collections.Generic;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Interfaces;
using TelroTor.Model;

namespace TelroTor.SqlServer
{
	public class SqlServerQueryDataController : QueryDataController
	{
		public override void ExecuteQuery(Query query, Action<BridgeResponse> handler)
		{
			// Parameter order is text, non-query flag, database; a missing database value is sent
			// as an empty string.
			List<object> parameters = new List<object>
			{
				query.QueryText,
				query.NonQuery,
				GetColumnValueInScreen("SCREEN_SQLSERVER_DATABASES", "Database", Fragment.Parent) ?? string.Empty
			};
			Dictionary<string, object> options = new Dictionary<string, object> { { "PageSize", -1 } };
			var bridgeRequest = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.Sql.Script, MakeProg.Bridge.Sql", "Execute",
				parameters, options);
			bridgeRequest.SetResponseHandler(Fragment, handler);
			BridgeCaller.Invoke(bridgeRequest);
		}

		public static void ExecuteSql(string database, string query, Action<BridgeResponse> handler, IBridgeCaller caller)
		{
			List<object> parameters = new List<object>();
			// A null or whitespace database is sent as an empty string, the same fallback
			// ExecuteQuery uses.
			if (string.IsNullOrWhiteSpace(database))
				database = string.Empty;

			Dictionary<string, object> options = new Dictionary<string, object> { { "PageSize", -1 } };

			parameters.Add(query);
			parameters.Add("N");
			parameters.Add(database);
			var bridgeRequest = BridgeRequest.AppMatrixBridgeRequest("MakeProg.Bridge.Sql.Script, MakeProg.Bridge.Sql", "Execute", parameters, options);
			bridgeRequest.SetResponseHandler(caller, handler);
			BridgeCaller.Invoke(bridgeRequest);
		}

		public override void homeTouched()
		{
			// Home navigation is delegated to the shared table controller.
			TableDataController.GoToHome(Fragment);
		}
	}
}
