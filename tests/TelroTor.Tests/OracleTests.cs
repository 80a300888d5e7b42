using System;
using AndroidHost;
using Npgsql;
using Xunit;
using Xunit.Abstractions;
using static TelroTor.Tests.PostgreSqlTests;

namespace TelroTor.Tests
{
    public class OracleTests
    {
        readonly ITestOutputHelper o;
        public OracleTests(ITestOutputHelper o) { this.o = o; }

        [Fact]
        public void Explore()
        {
            var device = ConnectBridge("WindowsProg");
            o.WriteLine(device.Screen());
            device.Disclose(RowOf(device, "Oracle"));
            o.WriteLine(device.Screen());
            device.Tap("add");
            o.WriteLine(device.Screen());
            device.Type("EditTextName", "ora");
            device.Type("EditTextServer", "ORA01");
            device.Type("EditTextUser", BridgeFixture.DbUser);
            device.Type("EditTextPassword", BridgeFixture.DbPassword);
            device.Tap("buttonSave");
            o.WriteLine(device.Screen());
            device.Disclose(0);
            o.WriteLine(device.Screen());
            device.Disclose(RowOf(device, "oradb2_scratch"));
            o.WriteLine(device.Screen());
            device.Disclose(RowOf(device, "Tables"));
            o.WriteLine(device.Screen());
            device.Row(RowOf(device, "emp"));
            device.Tap("dependency");
            o.WriteLine(device.Screen());
            device.Back();
            device.Tap("reference");
            o.WriteLine(device.Screen());
            device.Back();
            device.Tap("addeditdelete");
            o.WriteLine(device.Screen());
            device.Tap("add");
            o.WriteLine(device.Screen());
            device.Type("EditTextTable", "gizmo");
            device.Tap("add");
            o.WriteLine(device.Screen());
            device.Type("EditTextName", "id");
            device.Pick("SpinnerType", "integer");
            device.Tick("checkBoxPrimaryKey");
            device.Tap("buttonSave");
            o.WriteLine(device.Screen());
            device.Tap("script");
            o.WriteLine(device.Screen());
            device.Tap("buttonRun");
            o.WriteLine(device.Screen());
        }
    }
}
