/*
 * Serves the grid the list of Oracle connection entries, which are servers of Type 3 in the
 * repository, along with column titles, fields and widths, search, add, save and delete. addRow
 * makes a new Type 3 server and opens its detail; SaveRow then adds or updates it depending on
 * which grid button was pressed last. getToken sends a token request for the chosen server over
 * the bridge and, on success, stores the token in BridgeCaller.AppToken and moves to the next
 * screen.
 */
using TelroTor.Model;
using System.Collections.Generic;
using System;
using System.Linq;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Bridge;
using TelroTor.Controllers;

namespace TelroTor.Oracle
{
    public class OracleDataController : ServerDataController
    {
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>() {
                    ResourceManager.GetString(Resource.String.name),
                    ResourceManager.GetString(Resource.String.server),
                    ResourceManager.GetString(Resource.String.user) };
            }
        }

        public override List<string> ColumnNames
        {
            get
            {
                return new List<string>() { "Name", "ServerName", "User" };
            }
        }

        /// <summary>
        /// Each width is the longest value in that field plus one, so names "Prod" and "Test01"
        /// give 7; with no rows, each column gets 20.
        /// </summary>
        public override List<int> ColumnWidths
        {
            get
            {
                List<Server> list = Rows.Cast<Server>().ToList();
                if (list.Any())
                {
                    return new List<int>() {
                        list.Max(a => a.Name.Length) + 1,
                        list.Max(a => a.ServerName.Length) + 1,
                        list.Max(a => a.User.Length) + 1
                    };
                }
                return new List<int> { 20, 20, 20 };
            }
        }

        /// <summary>
        /// The Type 3 here must match the Type set in addRow, or new entries would not be listed.
        /// </summary>
        public override void loadData(Parent parent)
        {
            Rows = Repository.GetServers(3);
        }

        public override MetroData GetMetroData(int index)
        {
            Server server = (Server)GetRowData(index);
            return new MetroData(server) { Image = "oracle", Menu = server.Name };
        }

        public override void addRow()
        {
            Server server = new Server();
            server.Type = 3;

            GridFragment.ShowDetail(server);
        }

        /// <summary>
        /// If the last button was neither add nor edit, nothing is saved, yet true is still
        /// returned.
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
        /// Matches Name or ServerName case-insensitively; User is not searched.
        /// </summary>
        public override bool SearchCondition(object data, string searchText)
        {
            Server server = (Server)data;
            return server.Name.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) ||
                   server.ServerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase);
        }

        public override bool deleteRow()
        {
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
            return true;
        }

        /// <summary>
        /// The handler acts only when the response reports success, taking the token from the first
        /// row of the single response; nothing else is done on failure.
        /// </summary>
        public override void getToken(object data)
        {
            Server server = (Server)data;

            BridgeRequest bridgeRequest = BridgeRequest.RequestForOracleAppToken(
                OracleBridgeConstants.ORACLE_CLASS_AUTHENTICATION,
                OracleBridgeConstants.ORACLE_METHOD_GETTOKEN,
                server);
            Action<BridgeResponse> action = (BridgeResponse bridgeResponse) =>
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows[0];
                    GridFragment.ShowNextScreen(false);
                }
            };
            bridgeRequest.SetResponseHandler(Fragment, action);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
