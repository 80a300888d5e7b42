/*
 * Manages the saved DB2 server list. It defines the grid's columns, loads, searches, adds, edits
 * and deletes Server records through Repository, and requests a bridge token before moving on.
 * Adding opens a detail view on a new Server, and SaveRow then adds or updates it depending on
 * which button was last clicked. getToken sends the chosen server to the bridge's GetToken method.
 * On success it stores the returned token in BridgeCaller.AppToken and opens the next screen.
 */
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Bridge = TelroTor.Bridge;

namespace TelroTor.DB2
{
    public class DB2ServerDataController : ServerDataController
    {
        /// <summary>
        /// Headers pair by position with ColumnNames and ColumnWidths, so the three lists must keep
        /// the same order.
        /// </summary>
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>
                {
                    ResourceManager.GetString(Resource.String.name),
                    ResourceManager.GetString(Resource.String.server),
                    ResourceManager.GetString(Resource.String.database),
                    ResourceManager.GetString(Resource.String.port),
                    ResourceManager.GetString(Resource.String.user)
                };
            }
        }

        public override List<string> ColumnNames
        {
            get
            {
                return new List<string>
                {
                    "Name",
                    "ServerName",
                    "Database",
                    "Port",
                    "User"
                };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                // Every width but Port's is derived from the longest value in the current rows plus one, e.g.
                // names of length 7 and 12 give 13. A null Name, ServerName, Database or User in
                // any row throws here.
                var servers = Rows.Cast<Server>().ToList();

                if (servers.Any())
                {
                    return new List<int>
                    {
                        (servers.Max(a => a.Name.Length) + 1),
                        (servers.Max(a => a.ServerName.Length) + 1),
                        (servers.Max(a => a.Database.Length) + 1),
                        6,
                        (servers.Max(a => a.User.Length) + 1)
                    };
                }
                else
                {
                    // With no rows, every text column defaults to 20, and Port is 6 in both cases.
                    return new List<int>
                    {
                        20,
                        20,
                        20,
                        6,
                        20
                    };
                }
            }
        }

        public override void loadData(Parent parent)
        {
            // The 5 is the same value that addRow stores in a new server's Type.
            Rows = Repository.GetServers(5);
        }

        public override MetroData GetMetroData(int index)
        {
            var server = (Server)GetRowData(index);
            return new MetroData(server)
            {
                Image = "db2",
                Menu = server.Name
            };
        }

        public override void addRow()
        {
            Server server = new Server();
            // A new server is filled in with port 50000 and Type 5 before the user edits the
            // detail.
            server.Port = 50000;
            server.Type = 5;
            GridFragment.ShowDetail(server);
        }

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            var server = (Server)data;
            // If LastClickedButton is neither Add nor Edit, nothing is saved, but the method still
            // returns true.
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
            var server = (Server)data;
            // A null Name, ServerName or Database throws here, and neither User nor Port is
            // searched.
            return server.Name.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                   server.ServerName.Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                   server.Database.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }

        public override bool deleteRow()
        {
            // Deletes whichever row is selected in the grid and always returns true.
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
            return true;
        }

        public override void getToken(object data)
        {
            var server = (Server)data;
            BridgeRequest request = BridgeRequest.RequestForDB2AppToken("MakeProg.Bridge.DB2.Connection, MakeProg.Bridge.DB2", "GetToken", server);
            Action<BridgeResponse> handler = (bridgeResponse) =>
            {
                if (bridgeResponse?.SingleResponse?.Success ?? false)
                {
                    try
                    {
                        // The first row of the response is taken as the app token shared through
                        // BridgeCaller. If the cast or index fails, the exception is shown and the
                        // next screen is not opened.
                        Bridge.BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows[0];
                        GridFragment.ShowNextScreen(false);
                    }
                    catch (Exception ex)
                    {
                        MessageHelper.ShowException(ex);
                    }
                }
            };
            request.SetResponseHandler(Fragment, handler);
            Bridge.BridgeCaller.Invoke(request);
        }
    }
}
