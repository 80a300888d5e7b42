/*
 * Builds the description of a screen from its ID. Only "SCREEN_REMOTE_FILE_BROWSER" is filled in:
 * its title, data controller, row views, toolbar buttons and main fragment, plus the remote type
 * and method the screen calls through the bridge. Any other ID returns a BridgeScreenData with
 * only its ID set.
 */
using System;
using TelroTor.Controllers;
using TelroTor.Model;
using TelroTor.Instruments;
using TelroTor.Adapters;
using TelroTor.Fragments;

namespace TelroTor.Generic
{
	public static class BridgeScreenFactory
	{
		public const string CLASS_FILE_BROWSER = "BackOffice.Service.FileManager";
		public const string METHOD_GET_DIRECTORY_CONTENTS = "GetDirectoryCotents";

		public static ScreenData GetScreen (string screenId, Parent parent)
		{
			BridgeScreenData screenData = new BridgeScreenData ();
			screenData.ID = screenId;

			if (screenId == "SCREEN_REMOTE_FILE_BROWSER") {
				screenData.Title = ResourceManager.GetString (Resource.String.fileBrowser);
				screenData.DataController = typeof (RemoteFileBrowserDataController);
				screenData.RowView = typeof (SelectMetroAdapter);
				screenData.AlternateRowView = typeof (SelectListAdapter);
				screenData.Buttons = new[] { MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.BridgeType = CLASS_FILE_BROWSER;
				screenData.BridgeMethod = METHOD_GET_DIRECTORY_CONTENTS;
				// This holds the name "fileBrowserParameters", not the parameter values.
				screenData.DetermineBridgeParameters = "fileBrowserParameters";
				// Each row's "Name" field serves as both its key and its displayed title.
				screenData.KeyFields = new[] { "Name" };
				screenData.Disclosure = true;
				screenData.TitleField = "Name";
				screenData.MainFragment = typeof (RemoteFileBrowserFragment);
			}

			return screenData;
		}
	}
}
