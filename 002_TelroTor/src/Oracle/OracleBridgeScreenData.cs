/*
 * Bridge screen data whose Application is set to APP_ORACLE when constructed.
 */
using TelroTor.Model;

namespace TelroTor.Oracle
{
    public class OracleBridgeScreenData : BridgeScreenData
    {
        public OracleBridgeScreenData() : base()
        {
            Application = "APP_ORACLE";
        }
    }
}
