/*
 * Lists the PostgreSQL servers kept in the Repository as a grid and as tiles, handles adding,
 * editing, deleting and searching them, and connects to a chosen one. addRow creates a server with
 * port 5432 and opens the detail form. SaveRow then adds or updates the server depending on which
 * grid button was last clicked. getToken asks the bridge for a token and, on success, stores it in
 * BridgeCaller.AppToken before moving to the next screen.
 */
using Android.Graphics;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.PostgreSql
{
    public class PostgreSqlServerDataController : ServerDataController
    {
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string> { ResourceManager.GetString(Resource.String.name),
                ResourceManager.GetString(Resource.String.server),
                ResourceManager.GetString(Resource.String.port),
                ResourceManager.GetString(Resource.String.user)};
            }
        }

        /// <summary>
        /// Property names are listed in the same order as ColumnHeaders and ColumnWidths.
        /// </summary>
        public override List<string> ColumnNames
        {
            get
            {
                return new List<string> { "Name", "ServerName", "Port", "User" };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                // Each width is the longest value plus one, so names "Local" and "Production" give
                // 11. Port is fixed at 6, and an empty list falls back to 20, 20, 6, 20.
                var servers = Rows.Cast<Server>().ToList();

                if (servers.Any())
                {
                    return new List<int> {
                        servers.Max(a => a.Name.Length) + 1, servers.Max(a=> a.ServerName.Length) + 1, 6, servers.Max(a=> a.User.Length)+ 1
                    };
                }
                return new List<int> { 20, 20, 6, 20 };
            }
        }

        public override void loadData(Parent parent)
        {
            Rows = Repository.GetServers(MP_DatabaseType.MP_DB_PostgreSql);
        }

        public override MetroData GetMetroData(int index)
        {
            Server server = (Server)GetRowData(index);
            MetroData metroData = new MetroData(server);
            metroData.Image = "postgresql";
            metroData.Menu = server.Name;
            return metroData;
        }

        public override void addRow()
        {
            Server server = new Server();
            server.Port = 5432;
            server.Type = MP_DatabaseType.MP_DB_PostgreSql;
            GridFragment.ShowDetail(server);
        }

        /// <summary>
        /// When the last button was neither add nor edit, nothing is saved, and true is returned in
        /// every case.
        /// </summary>
        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            Server server = (Server)data;

            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                Repository.AddServer(server);
            }

            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                Repository.UpdateServer(server);
            }


            return true;
        }
        /// <summary>
        /// Matches the name or the host name with case ignored, so "prod" matches "Production".
        /// </summary>
        public override bool SearchCondition(object data, string searchText)
        {
            Server server = (Server)data;

            return server.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) > -1 ||
                   server.ServerName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) > -1;
        }

        /// <summary>
        /// Removes the selected server from the Repository and reports success with true.
        /// </summary>
        public override bool deleteRow()
        {
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
            return true;
        }

        public override void getToken(object data)
        {
            Server server = (Server)data;
            BridgeRequest bridgeRequest = BridgeRequest.RequestForAppToken(PostgreSqlBridgeConstants.POSTGRESQL_CLASS_AUTHENTICATION,
                PostgreSqlBridgeConstants.POSTGRESQL_METHOD_GETTOKEN, server);

            // On a failed or empty response, the token is left unchanged and the screen stays put.
            // On success, the first row of the response is taken as the token string.
            Action<BridgeResponse> bridgeResponseHandler = (BridgeResponse bridgeResponse) =>
            {
                if (bridgeResponse?.SingleResponse?.Success ?? false)
                {
                    BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows.First();
                    GridFragment.ShowNextScreen(false);
                }
            };

            bridgeRequest.SetResponseHandler(Fragment, bridgeResponseHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
