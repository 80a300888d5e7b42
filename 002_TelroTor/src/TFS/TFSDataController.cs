/*
 * Grid controller for saved TFS server entries, which are the repository's servers of type 7. It
 * loads them, sizes the three columns and filters by name or URL. Add, edit and delete go to the
 * repository, chosen by the grid's last clicked button. getToken asks the bridge for an app token
 * for the chosen server; on success it stores the token on BridgeCaller and opens the next screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.TFS
{
	public class TFSDataController : ServerDataController
	{
		public override List<string> ColumnHeaders => new List<string> { ResourceManager.GetString(Resource.String.name), ResourceManager.GetString(Resource.String.tfsUrl), ResourceManager.GetString(Resource.String.user) };

		public override List<string> ColumnNames => new List<string> { "Name", "ServerName", "User" };

		public override List<int> ColumnWidths
		{
			get
			{
				// Each width is the longest value in that column plus one: names "Dev" and "Build"
				// give 6. With no rows, the fixed defaults 20, 30, 20 are used.
				List<Server> data = Rows.Cast<Server>().ToList();
				if (data.Any())
				{
					return new List<int>
					{
						data.Max(a => a.Name.Length)+1,
						data.Max(a => a.ServerName.Length)+1,
						data.Max(a => a.User.Length)+1
					};
				}
				else
				{
					return new List<int> { 20, 30, 20 };
				}
			}
		}

		public override void loadData(Parent parent)
		{
			// Type 7 marks TFS servers here, in addRow and in TFSDetailFragment.Validate, so the
			// three must agree.
			Rows = Repository.GetServers(7);
		}

		public override MetroData GetMetroData(int index)
		{
			Server server = (Server)GetRowData(index);
			return new MetroData(server) { Image = "tfs", Menu = server.Name };
		}

		public override void addRow()
		{
			Server serverData = new Server() { Type = 7 };
			GridFragment.ShowDetail(serverData);
		}

		public override bool SaveRow(object data, Fragments.DetailFragment detailFragment)
		{
			Server serverData = data as Server;
			// If neither the add nor the edit button was last clicked, nothing is stored, yet true
			// is still returned.
			if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
				Repository.AddServer(serverData);
			if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
				Repository.UpdateServer(serverData);
			return true;
		}

		public override bool SearchCondition(object data, string searchText)
		{
			Server serverData = data as Server;
			// Case-insensitive substring match on Name or ServerName; User is not searched.
			return serverData.Name.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) > -1 ||
				serverData.ServerName.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) > -1;
		}

		public override bool deleteRow()
		{
			Repository.DeleteServer((Server)GetRowData(GridFragment.SelectedRow));
			return true;
		}

		public override void getToken(object data)
		{
			Server server = (Server)data;
			BridgeRequest tokenRequest = BridgeRequest.RequestForTFSAppToken("MakeProg.Bridge.TFS.Connection, MakeProg.Bridge.TFS", "GetToken", server);

			Action<BridgeResponse> successHandler = (bridgeResponse) =>
			{
				if (bridgeResponse?.SingleResponse?.Success == true)
				{
					// The first response row is taken as the token string; a failed response does
					// nothing, so the grid stays on this screen.
					BridgeCaller.AppToken = (string)bridgeResponse.SingleResponse.Rows[0];
					GridFragment.ShowNextScreen();
				}
			};

			tokenRequest.SetResponseHandler(Fragment, successHandler);
			BridgeCaller.Invoke(tokenRequest);
		}
	}
}
