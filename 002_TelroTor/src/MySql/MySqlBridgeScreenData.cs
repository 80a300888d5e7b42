using TelroTor.Model;
using TelroTor.Bridge;
using TelroTor.Constants;

namespace TelroTor.MySql
{
    public class MySqlBridgeScreenData : BridgeScreenData
    {
        public MySqlBridgeScreenData()
        {
            Application = "APP_MYSQL";
        }
    }
}
