/*
 * Bridge screen data tagged with APP_DB2 as its application on construction.
 */
using TelroTor.Model;

namespace TelroTor.DB2
{
    public class DB2BridgeScreenData : BridgeScreenData
    {
        public DB2BridgeScreenData() : base()
        {
            Application = "APP_DB2";
        }
    }
}
