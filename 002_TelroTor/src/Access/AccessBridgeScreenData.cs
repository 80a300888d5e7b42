/*
 * Marks bridge screen data as belonging to the APP_ACCESS application by setting Application in
 * the constructor.
 */
using Android.Content;
using Android.Content.Res;

using TelroTor.Model;
using TelroTor.Instruments;
using TelroTor.Bridge;

namespace TelroTor.Access
{
    public class AccessBridgeScreenData : BridgeScreenData
    {
        public AccessBridgeScreenData()
        {
            Application = "APP_ACCESS";
        }
    }
}
