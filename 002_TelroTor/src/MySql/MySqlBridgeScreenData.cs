/*
 * Marks MySQL bridge screens with the APP_MYSQL application.
 */
using TelroTor.Model;
using TelroTor.Bridge;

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
