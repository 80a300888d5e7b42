/*
 * Screen data whose Application is set to "APP_WINDOWS" on construction.
 */
using TelroTor.Model;

namespace TelroTor.Windows
{
    public class WindowsBridgeScreenData : BridgeScreenData
    {
        public WindowsBridgeScreenData()
        {
            Application = "APP_WINDOWS";
        }
    }
}
