/*
 * Screen settings for SQL Server bridge screens, tagged APP_SQLSERVER, carrying the script
 * parameters and help command the bridge controller reads.
 */
using TelroTor.Model;
using TelroTor.Instruments;
using System.Collections.Generic;

namespace TelroTor.SqlServer
{
    public class SqlServerBridgeScreenData: BridgeScreenData
    {
        public SqlServerBridgeScreenData(): base()
        {
            Application = "APP_SQLSERVER";
        }

        public OrderedDictionary<string, string> ScriptParameters { get; set; }

        public string HelpCommand { get; set; }
    }
}
