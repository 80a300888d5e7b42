/*
 * WindowsProg reaches DB2 through the bridge. The tests share one OracleTests.Schema instance for
 * the whole class, and its Name is the schema whose objects they inspect. SignIn adds a DB2 entry
 * to a fresh list and opens it. Open then filters the schema list down to that one schema, so its
 * row is 0, and discloses the list asked for.
 */
using System.Linq;
using AndroidHost;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4, J5, J9, J10 on DB2: WindowsProg, through the bridge, which serves DB2 from PostgreSQL (the database the server names, a schema of its own).</summary>
    public class DB2Tests : IClassFixture<OracleTests.Schema>
    {
        readonly string schema;
        /// <summary>
        /// xUnit builds the fixture once for the class and passes the same instance to each test.
        /// </summary>
        public DB2Tests(OracleTests.Schema schema) => this.schema = schema.Name;

        static Device SignIn(string database = "telrotor")
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "DB2"));
            device.Tap("add");
            device.Type("EditTextName", "db2");
            device.Type("EditTextServer", "DB2HOST");
            // The database name is left as a parameter so UnknownDatabaseIsRefused can name one
            // that does not exist.
            device.Type("EditTextDatabase", database);
            device.Type("EditTextUser", BridgeFixture.DbUser);
            device.Type("EditTextPassword", BridgeFixture.DbPassword);
            device.Tap("buttonSave");
            // The only entry on the fresh DB2 list is row 0.
            device.Disclose(0);
            return device;
        }

        /// <summary>Signs in and opens the test's own schema, then the given list of it.</summary>
        Device Open(string list)
        {
            var device = SignIn();
            // With the filter set to equality on SCHEMANAME, only the test's schema remains, at
            // row 0.
            Filter(device, "SCHEMANAME", "Equal to", schema);
            device.Disclose(0);
            device.Disclose(RowOf(device, list));
            return device;
        }

        [Fact]
        public void SignInListsTheSchemasOfTheDatabase()
        {
            var device = SignIn();
            Assert.Contains("title: Schemas", device.Screen());
            Assert.True(RowOf(device, schema) >= 0);
        }

        [Fact]
        public void UnknownDatabaseIsRefused()
        {
            var screen = SignIn("nosuchdb").Screen();
            // The server's own error text reaches the screen, and the app stays on the DB2 list.
            Assert.Contains("database \"nosuchdb\" does not exist", screen);
            Assert.Contains("title: DB2", screen);
        }

        [Fact]
        public void SchemaTablesAreListed()
        {
            var device = Open("Tables");
            // dept and emp are expected as the first two rows, in that order.
            Assert.Equal(new[] { 0, 1 }, new[] { "dept", "emp" }.Select(t => RowOf(device, t)));
        }

        [Fact]
        public void ScriptOfAViewOpensInQueryStudio()
        {
            var device = Open("Views");
            device.Row(RowOf(device, "emp_v"));
            device.Tap("script");
            // The script names the view with its schema, for example "CREATE OR REPLACE VIEW
            // <schema>.emp_v AS".
            Assert.Contains($"EditTextQuery = \"CREATE OR REPLACE VIEW {schema}.emp_v AS", device.Screen());
        }

        [Fact]
        public void QueryRunsInTheSchema()
        {
            var device = Open("Tables");
            device.Tap("query");
            // dept is not qualified, so the test relies on the query running in the opened schema.
            device.Type("EditTextQuery", "SELECT id FROM dept WHERE name = 'ops'");
            device.Tap("buttonRun");
            Assert.Contains("TextViewOutput: 1 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            // The single result row is expected to hold the id 2 for ops.
            Assert.Equal(0, RowOf(device, "2"));
        }
    }
}
