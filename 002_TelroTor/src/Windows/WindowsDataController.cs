/*
 * Supplies the grid of type 6 servers. Rows come from Repository, the grid shows four columns,
 * cards use the "windows" image, and add and edit go through Repository, chosen by the grid's last
 * clicked button. Choosing a row sends a token request over the bridge with that server, and a
 * successful reply stores the token and moves the grid to the next screen.
 */
using System.Collections.Generic;
using System.Linq;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Windows
{
    public class WindowsDataController : ServerDataController
    {
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>
                {
                    ResourceManager.GetString(Resource.String.name),
                    ResourceManager.GetString(Resource.String.machine),
                    ResourceManager.GetString(Resource.String.user),
                    ResourceManager.GetString(Resource.String.domain)
                };
            }
        }

        /// <summary>
        /// Server property names read from each row, in the same order as ColumnHeaders and
        /// ColumnWidths.
        /// </summary>
        public override List<string> ColumnNames
        {
            get
            {
                return new List<string>
                {
                    "Name",
                    "ServerName",
                    "User",
                    "Domain"
                };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                // Each width is the longest value in its column plus one character; names "alpha"
                // and "db" give 6. With no rows every column is 20.
                List<Server> servers = Rows.Cast<Server>().ToList();

                // Calculate column widths
                if (servers.Any())
                {
                    return new List<int> { servers.Max(a => a.Name.Length) + 1,
                                           servers.Max(a => a.ServerName.Length) + 1,
                                           servers.Max(a => a.User.Length) + 1,
                                           servers.Max(a => a.Domain.Length) + 1 };
                }
                else
                    return new List<int> { 20, 20, 20, 20 };
            }
        }

        public override void loadData(Parent parent)
        {
            // Type 6 is also the Type set in addRow and the filter used in
            // WindowsDetailFragment.Validate, so saved rows appear on the next load.
            Rows = Repository.GetServers(6);
        }

        // Card 
        public override MetroData GetMetroData(int index)
        {
            Server server = (Server)GetRowData(index);

            // The card's menu text is the server name.
            return new MetroData(server) { Image = "windows", Menu = server.Name };
        }

        public override void addRow()
        {
            Server server = new Server();
            // The new server gets type 6 before the detail screen opens, so it belongs to this
            // grid's set.
            server.Type = 6;

            GridFragment.ShowDetail(server);
        }

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            Server server = (Server)data;

            // Add button
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
                Repository.AddServer(server);

            // Edit Button
            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
                Repository.UpdateServer(server);

            return true;
        }

        public override bool SearchCondition(object data, string searchText)
        {
            Server server = (Server)data;

            // Case-insensitive substring match on Name or ServerName only; User and Domain are not
            // searched.
            return server.Name.IndexOf(searchText, System.StringComparison.InvariantCultureIgnoreCase) > -1 ||
                   server.ServerName.IndexOf(searchText, System.StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        public override bool deleteRow()
        {
            // Deletes the row at the grid's SelectedRow index.
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));

            return true;
        }

        public override void getToken(object data)
        {
            Server server = (Server)data;

            // The request names a bridge type and its GetToken method and carries the chosen
            // server.
            BridgeRequest tokenRequest = BridgeRequest.RequestForWindowsAppToken(
                "BrideDex.Bridge.Windows.Token, BrideDex.Bridge.Windows",
                "GetToken",
                server);

            System.Action<BridgeResponse> responseHandler = (bridgeResponse) =>
            {
                // A missing response or failure does nothing here; on success the first row is the
                // token, stored in BridgeCaller.AppToken before the next screen opens.
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows[0];

                    GridFragment.ShowNextScreen(false);
                }
            };

            // The handler is tied to this controller's Fragment before Invoke sends the request.
            tokenRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(tokenRequest);
        }
    }
}
