/*
 * Manages a grid of saved Access-type servers. It loads them from the repository and sizes the
 * columns to their contents. It searches by name or path, adds an entry by picking a file in the
 * remote browser, and saves through add or update depending on the last clicked button. Deleting
 * removes the selected row. getToken registers the chosen server with the bridge, stores the
 * returned token in BridgeCaller.AppToken and only then moves to the next screen. addRow clears
 * that token beforehand, so opening the new entry needs a fresh registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Bridge;

namespace TelroTor.Access
{
    public class AccessDataController : ServerDataController
    {
        #region implementation
        public override List<String> ColumnHeaders
        {
            get
            {
                return new List<String>(){ResourceManager.GetString(Resource.String.name),
                        ResourceManager.GetString(Resource.String.server),
                        ResourceManager.GetString(Resource.String.user)};
            }
        }
        public override List<String> ColumnNames
        {
            get { return new List<String>() { "Name", "ServerName", "User" }; }
        }

        /// <summary>
        /// Widths are character counts: the longest value in each column plus one, in ColumnNames
        /// order. For example, names "Sales" and "HR" give a name width of 6. An empty list uses 20
        /// for each column.
        /// </summary>
        public override List<int> ColumnWidths
        {
            get
            {
                List<Server> servers = Rows.Cast<Server>().ToList();
                if (servers.Any())
                {
                    return new List<int>() { servers.Max(a => a.Name.Length) + 1, servers.Max(a => a.ServerName.Length) + 1, servers.Max(a => a.User.Length) + 1 };
                }
                else
                {
                    return new List<int>() { 20, 20, 20 };
                }
            }
        }

        public override void loadData(Parent parent)
        {
            Rows = Repository.GetServers((int)ServerType.ACCESS);
        }

        public override MetroData GetMetroData(int index)
        {
            Server server = (Server)GetRowData(index);
            return new MetroData(server) 
            {
                Image = "access", 
                Menu = server.Name
            };
        }

        public override void addRow()
        {
			// After a file is picked, the browser screen is popped off the back stack. A new
			// server prefilled with the file name, its full path and user "Admin" is shown in the
			// detail form, and it is stored only when SaveRow later runs.
			Action<FileInfo>  action= delegate(Model.FileInfo fileInfo)  {
				GridFragment.MainActivity.PopBackStack(GridFragment.Screen.ID);

				Server server = new Server();
                server.Name = fileInfo.Name;
                server.ServerName = fileInfo.FullName;
                server.User = "Admin";
                server.Type = (int)ServerType.ACCESS;
                
                GridFragment.ShowDetail(server);
			};

            //  Always register first
			BridgeCaller.AppToken = null;
			GridFragment.ShowRemoteFileBrowser(FileBrowserType.Open, "*.*", string.Empty, 
				             action, ResourceManager.GetString(Resource.String.openDatabase));
        }

        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            Server server = (Server)data;
            // If the last button was neither add nor edit, nothing is written, yet true is still
            // returned.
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
            // This is a case-insensitive substring match on the name or the database path; User is
            // not searched. An empty searchText matches every row, because IndexOf returns 0 for
            // it.
            return (server.Name.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) > -1) || (server.ServerName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) > -1);
        }

        public override bool deleteRow()
        {
            Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
            return true;
        }
        #endregion

        #region Database
        public override void getToken(object data)
        {
            Server server = (Server)data;

            //  Register to bridge
            BridgeRequest bridgeRequest = BridgeRequest.RequestForAccessAppToken("BrideDex.Bridge.Access.Connection, BrideDex.Bridge.Access", "GetToken", server);
            // Only a successful single response sets the token and advances. Otherwise the current
            // screen stays as it is.
            Action<BridgeResponse> action = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows.First();
                    GridFragment.ShowNextScreen(false);
                }
            };
            bridgeRequest.SetResponseHandler(Fragment, action);
            BridgeCaller.Invoke(bridgeRequest);
        }
        #endregion
    }
}
