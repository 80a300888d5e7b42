/*
 * Bridge screen data preset to the "APP_TFS" application key.
 */
using TelroTor.Model;

namespace TelroTor.TFS
{
	public class TFSBridgeScreenData : BridgeScreenData
	{
		public TFSBridgeScreenData()
		{
			Application = "APP_TFS";
		}
	}
}
