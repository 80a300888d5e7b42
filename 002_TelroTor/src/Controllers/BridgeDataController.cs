/*
 * Rows come from Repository and are added or edited through the grid's detail screen. SaveRow
 * chooses between insert and update from the button that opened that screen. getToken sets
 * BridgeCaller's timeout and URL from the chosen bridge and sends its credentials. On a successful
 * reply it stores the first returned value as BridgeCaller.Token and then shows the next screen.
 */
using TelroTor.Bridge;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.InAppBilling;

namespace TelroTor.Controllers
{
    /// <summary>
    /// Grid of stored bridge connections: add, edit, delete and search them, and sign in to get a
    /// session token.
    /// </summary>
    public class BridgeDataController : ServerDataController
    {
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>() { ResourceManager.GetString(Resource.String.server), ResourceManager.GetString(Resource.String.port), ResourceManager.GetString(Resource.String.timeout), ResourceManager.GetString(Resource.String.user), ResourceManager.GetString(Resource.String.ssl) };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                var bridges = Rows.Cast<Model.Bridge>().ToList();
                if (bridges.Any())
                {
                    // Widths fit the longest Server and User values plus one character; for
                    // example, servers of 5 and 10 characters give a width of 11. Rows must be
                    // loaded, and a null Server or User throws here.
                    return new List<int>() { bridges.Max(a => a.Server.Length) + 1, 6, 5, bridges.Max(a => a.User.Length) + 1, 5 };
                }
                else
                {
                    return new List<int>() { 25, 6, 5, 25, 5 };
                }
            }
        }

        public override List<string> ColumnNames
        {
            get
            {
                // These strings are Bridge property names, which GetColumnValues reads by
                // reflection.
                return new List<string>() { "Server", "Port", "TimeOut", "User", "SSL" };
            }
        }

        public override void loadData(Parent parent)
        {
            Rows = Repository.GetBridges();
        }

        public override MetroData GetMetroData(int index)
        {
            Model.Bridge bridge = (Model.Bridge)GetRowData(index);
            return new MetroData(bridge) { Image = "bridge", Menu = bridge.Server };
        }

        public override Dictionary<string, Func<dynamic, string>> FormatColumns
        {
            get
            {
                var formats = base.FormatColumns;
                // Adds to the fresh dictionary from the base. Add throws if the base already
                // defines a formatter for SSL.
                formats.Add("SSL", Conversion.BoolToYesNo);
                return formats;
            }
        }

        public override void addRow()
        {
            Model.Bridge bridge = new Model.Bridge();
            // Default values filled in for a new connection before its detail screen opens.
            bridge.Port = 12345;
            bridge.TimeOut = 15;
            GridFragment.ShowDetail(bridge);
        }

        public override bool SaveRow(dynamic data, DetailFragment detailFragment)
        {
            Model.Bridge bridge = (Model.Bridge)data;
            // LastClickedButton was set by the base add or edit method. For any other button
            // nothing is written, but true is still returned.
            if (GridFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                Repository.AddBridge(bridge);
            }
            if (GridFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                Repository.UpdateBridge(bridge);
            }
            return true;
        }

        public override bool deleteRow()
        {
            // SelectedRow indexes the visible list, so deleting during a search removes the
            // highlighted match.
            Repository.DeleteBridge((Model.Bridge)GetRowData(GridFragment.SelectedRow));
            return true;
        }

        public override bool SearchCondition(dynamic data, string searchText)
        {
            // Matches on the server name only, ignoring case.
            return ((Model.Bridge)data).Server.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }

        public override void getToken(dynamic data)
        {
            Model.Bridge bridge = (Model.Bridge)data;
            // A timeout of zero falls back to 30.
            BridgeCaller.TimeOut = bridge.TimeOut == 0 ? 30 : bridge.TimeOut;
            List<dynamic> requestParameters = new List<dynamic>();
            // Credentials are sent by position: user first, then password.
            requestParameters.Add(bridge.User);
            requestParameters.Add(bridge.Password);
            BridgeRequest bridgeRequest = BridgeRequest.SingleBridgeRequest("BackOffice.Service.Authentication, BackOffice.Service", "GetTokenAndroid", requestParameters, false);
            Action<BridgeResponse> responseHandler = (BridgeResponse bridgeResponse) =>
            {
                // A failed or null reply is ignored. Only a successful one stores its first row as
                // the token.
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    BridgeCaller.Token = (string)bridgeResponse.SingleResponse.Rows[0];
                    PurchaseCheck();
                }
            };
            // The handler and URL are set up first, because Invoke sends the request using them.
            bridgeRequest.SetResponseHandler(GridFragment, responseHandler);
            BridgeCaller.setBridgeUrl(bridge);
            BridgeCaller.Invoke(bridgeRequest);
        }

        private void PurchaseCheck()
        {
                // Only moves on to the next screen, passing false.
                GridFragment.ShowNextScreen(false);
        }
    }
}
