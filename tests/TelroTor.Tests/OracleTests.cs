/*
 * Checks WindowsProg's Oracle screens against the bridge, which answers them from PostgreSQL,
 * where each Oracle user is a schema in the telrotor database. The class fixture creates one
 * uniquely named schema holding dept, emp and a view joining them. All tests share that schema,
 * which is dropped with its contents afterwards. Tests start from AddServer, which saves a server
 * entry with the bridge's admin credentials. Open then signs in, filters the user list down to the
 * fixture's schema and opens one of that user's lists.
 */
using System;
using System.Linq;
using AndroidHost;
using Npgsql;
using TelroTor.Instruments;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J3-J5, J9, J10, J13, J15 on Oracle: WindowsProg, through the bridge, which serves Oracle from PostgreSQL (a user = a schema of its own in telrotor).</summary>
    public class OracleTests : IClassFixture<OracleTests.Schema>
    {
        /// <summary>
        /// In the seeded objects, emp.dept_id references dept through the constraint emp_dept, and
        /// emp_v reads both tables.
        /// </summary>
        public sealed class Schema : IDisposable
        {
            /// <summary>
            /// The random 8-hex-digit suffix keeps the schema name unique for each run.
            /// </summary>
            public readonly string Name = "to_" + Guid.NewGuid().ToString("N").Substring(0, 8);

            /// <summary>
            /// SET search_path makes the unqualified CREATE statements land in the new schema.
            /// </summary>
            public Schema() => Run($@"CREATE SCHEMA {Name}; SET search_path TO {Name};
                CREATE TABLE dept (id int PRIMARY KEY, name varchar(30)); INSERT INTO dept VALUES (1, 'sales'), (2, 'ops');
                CREATE TABLE emp (id int PRIMARY KEY, dept_id int CONSTRAINT emp_dept REFERENCES dept);
                CREATE VIEW emp_v AS SELECT e.id, d.name FROM emp e JOIN dept d ON d.id = e.dept_id;");

            /// <summary>
            /// CASCADE also drops the tables that tests create in the schema, such as gizmo.
            /// </summary>
            public void Dispose() => Run($"DROP SCHEMA {Name} CASCADE");

            public static void Run(string sql)
            {
                var builder = new NpgsqlConnectionStringBuilder { Host = BridgeFixture.DbHost, Username = BridgeFixture.DbUser, Password = BridgeFixture.DbPassword, Database = "telrotor" };
                using var conn = new NpgsqlConnection(builder.ConnectionString);
                conn.Open();
                using var cmd = new NpgsqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            }
        }

        readonly string schema;
        public OracleTests(Schema schema) => this.schema = schema.Name;

        /// <summary>
        /// Saves a server entry and stays on the server list without signing in; a null password
        /// means the admin one.
        /// </summary>
        static Device AddServer(string password = null)
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "Oracle"));
            device.Tap("add");
            device.Type("EditTextName", "ora");
            device.Type("EditTextServer", "ORA01");
            device.Type("EditTextUser", BridgeFixture.DbUser);
            device.Type("EditTextPassword", password ?? BridgeFixture.DbPassword);
            device.Tap("buttonSave");
            return device;
        }

        /// <summary>Signs in and opens the given list of the test's own user.</summary>
        Device Open(string list)
        {
            var device = AddServer();
            device.Disclose(0);
            // The user list holds every schema, so filtering on USERNAME leaves only the
            // fixture's, and the next Disclose(0) opens it.
            Filter(device, "USERNAME", "Equal to", schema);
            device.Disclose(0);
            device.Disclose(RowOf(device, list));
            return device;
        }

        [Fact]
        public void ServersAreAddedEditedAndDeleted()
        {
            var device = AddServer();
            device.Row(0);
            device.Tap("edit");
            device.Type("EditTextServer", "ORA02");
            device.Tap("buttonSave");
            // The repository is read directly to check what was stored. The server name must be
            // the edited one, and the stored password must come back through Encryption.FromBase64
            // as the one that was typed.
            var server = Repository.GetServers(3).Single();
            Assert.Equal(("ORA02", BridgeFixture.DbPassword), (server.ServerName, Encryption.FromBase64(server.Password)));
            device.Row(0);
            device.Tap("delete");
            device.Tap(Text(Resource.String.ok));
            // After the delete, both the stored list and the screen list are empty.
            Assert.Empty(Repository.GetServers(3));
            Assert.Contains("(no rows)", device.Screen());
        }

        [Fact]
        public void SignInListsTheUsers()
        {
            var device = AddServer();
            device.Disclose(0);
            Assert.Contains("title: ora", device.Screen());
            Assert.True(RowOf(device, schema) >= 0);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var device = AddServer("wrong");
            device.Disclose(0);
            var screen = device.Screen();
            Assert.Contains("password authentication failed", screen);
            Assert.Contains("title: Oracle", screen);
        }

        [Fact]
        public void UserTablesAreListed()
        {
            var device = Open("Tables");
            // Only the two fixture tables are listed, in name order.
            Assert.Equal(new[] { 0, 1 }, new[] { "dept", "emp" }.Select(t => RowOf(device, t)));
        }

        [Fact]
        public void ScriptOfATableOpensInQueryStudio()
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "emp"));
            device.Tap("script");
            // The table script qualifies the table with the schema name, unquoted.
            Assert.Contains($"EditTextQuery = \"CREATE TABLE {schema}.emp (", device.Screen());
        }

        [Fact]
        public void QueryRunsInTheUsersSchema()
        {
            var device = Open("Tables");
            device.Tap("query");
            // dept is unqualified, so it resolves in the signed-in user's schema; ordered by id,
            // ops is at row 1.
            device.Type("EditTextQuery", "SELECT name FROM dept ORDER BY id");
            device.Tap("buttonRun");
            Assert.Contains("TextViewOutput: 2 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            Assert.Equal(1, RowOf(device, "ops"));
        }

        [Fact]
        public void DesignedTableIsCreatedAndListed()
        {
            var device = Open("Tables");
            device.Tap("addeditdelete");
            device.Tap("Add");
            device.Type("EditTextTable", "gizmo");
            device.Tap("add");
            device.Type("EditTextName", "code");
            device.Pick("SpinnerType", "character varying");
            device.Type("EditTextLength", "12");
            device.Tick("checkBoxPrimaryKey");
            device.Tap("buttonSave");
            device.Tap("script");
            // Designer scripts quote the schema, table and column names, unlike the table script
            // checked above.
            Assert.Contains($"\"{schema}\".\"gizmo\" (\n  \"code\" character varying(12) NOT NULL,\n  PRIMARY KEY (\"code\")\n);", device.Screen());
            device.Tap("buttonRun");
            device.Back();
            device.Back();
            device.Tap("refresh");
            Assert.True(RowOf(device, "gizmo") >= 0);
        }

        [Fact]
        public void EditedTableGivesTheAlterScript()
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "dept"));
            device.Tap("addeditdelete");
            device.Tap("Edit");
            device.Tap("add");
            device.Type("EditTextName", "budget");
            device.Pick("SpinnerType", "integer");
            device.Tick("checkBoxNullable");
            device.Tap("buttonSave");
            device.Row(RowOf(device, "name"));
            device.Tap("delete");
            device.Tap(Text(Resource.String.ok));
            device.Tap("script");
            // The nullable integer is scripted with no NULL keyword. The drop is listed before the
            // add even though the add was made first.
            Assert.Contains($"ALTER TABLE \"{schema}\".\"dept\"\n  DROP COLUMN \"name\",\n  ADD COLUMN \"budget\" integer;", device.Screen());
        }

        [Theory]
        [InlineData("dependency", "emp_v")]
        [InlineData("reference", "dept")]
        public void TableDependenciesAndReferences(string button, string name)
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "emp"));
            device.Tap(button);
            Assert.True(RowOf(device, name) >= 0, device.Screen());
            // dependency lists emp_v, which reads emp, but not dept; reference lists dept, which
            // emp points to, but not the view.
            Assert.Equal(-1, RowOf(device, button == "dependency" ? "dept" : "emp_v"));
        }
    }
}
