/*
 * Bridge screen data bound to the "APP_POSTGRESQL" application identifier, set when it is
 * constructed.
 */
using TelroTor.Model;

namespace TelroTor.PostgreSql
{
    public class PostgreSqlBridgeScreenData : BridgeScreenData
    {
        public PostgreSqlBridgeScreenData() : base()
        {
            this.Application = "APP_POSTGRESQL";
        }
    }
}
