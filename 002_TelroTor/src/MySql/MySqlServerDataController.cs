/*
 * Lists, adds, edits, deletes and searches saved MySQL server entries in a grid, and asks the
 * bridge for an application token for a chosen server. Entries come from the repository's type-1
 * servers. Saving picks add or update from the grid's last clicked button. The three column lists
 * each have five entries that line up by index.
 */
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.MySql
{
    public class MySqlServerDataController : ServerDataController
    {
        public override List<string> ColumnHeaders
        {
            get => new List<string> { ResourceManager.GetString(Resource.String.name), ResourceManager.GetString(Resource.String.server),
                ResourceManager.GetString(Resource.String.charset), ResourceManager.GetString(Resource.String.port), ResourceManager.GetString(Resource.String.user) };         
        }

        public override List<string> ColumnNames
        {
            // Database sits under the charset header: addRow stores the charset there, so this
            // column shows it.
            get => new List<string> { "Name", "ServerName", "Database", "Port", "User" };
        }

        public override List<int> ColumnWidths
        {
            get
            {
                List<Server> rows = Rows.Cast<Server>().ToList();
                // Each text column is one character wider than its longest value; names "db1" and
                // "prod" give 5. Port is fixed at 6, and an empty list falls back to fixed
                // defaults.
                if (rows.Any())
                    return new List<int> { rows.Max(a => a.Name.Length) + 1, rows.Max(a => a.ServerName.Length) + 1,
                      rows.Max(a => a.Database.Length) + 1, 6, rows.Max(a => a.User.Length) + 1};

                return new List<int> { 20, 20, 8, 6, 20 };
            }
        }

        /// <summary>
        /// Only servers of type 1 are loaded, matching the Type that addRow sets on a new entry.
        /// </summary>
        public override void loadData(Parent parent) => Rows = Repository.GetServers(1);
        
        public override MetroData GetMetroData(int index)
        {
            Server data = (Server)GetRowData(index);
            return new MetroData(data) { Image = "mysql", Menu = data.Name };
        }

        public override void addRow()
        {
            Server server = new Server();
            // A new entry starts with charset latin1, port 3306 and type 1 and goes to the detail
            // screen unsaved.
            server.Database = "latin1";
            server.Port = 3306;
            server.Type = 1;
            GridFragment.ShowDetail(server);
        }

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            Server server = (Server)data;
            // Any other last-clicked button saves nothing, yet true is still returned.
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

        public override bool SearchCondition(object data, string searchText)
        {
            Server server = (Server)data;
            // Matches name or host name, ignoring case; an empty search text matches every entry,
            // since Contains with an empty string is true.
            return server.Name.Contains(searchText, StringComparison.OrdinalIgnoreCase) || server.ServerName.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }

        public override bool deleteRow()
        {
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
            return true;
        }

        public override void getToken(object data)
        {
            Server server = (Server)data;
            BridgeRequest bridgeRequest = BridgeRequest.RequestForMySqlAppToken("BrideDex.Bridge.MySql.Connection, BrideDex.Bridge.MySql", "GetToken", server);
            // On success the first returned row becomes the shared AppToken and the next screen
            // opens; a failed or missing response leaves the token unchanged and stays on this
            // screen.
            Action<BridgeResponse> handler = (bridgeResponse) =>
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows.First();
                    GridFragment.ShowNextScreen(false);
                }
            };

            bridgeRequest.SetResponseHandler(Fragment, handler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
