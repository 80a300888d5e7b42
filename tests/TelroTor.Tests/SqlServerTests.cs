/*
 * Runs the SQL Server screens of WindowsProg against a bridge whose answers come from PostgreSQL,
 * so expected column types and error texts are PostgreSQL's. The class fixture creates a uniquely
 * named schema in the telrotor database. That schema holds an item table with two rows and an addr
 * table of inet and cidr columns, and it is dropped with all its contents after the class's tests.
 * Each test signs in through SignIn, which saves a server named "local" and opens it. Go and
 * Tables then walk rows by name, and expected DDL embeds the schema name.
 */
using System;
using AndroidHost;
using Npgsql;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4, J5, J9, J10, J13, J14 on SQL Server: WindowsProg, through the bridge, which serves SQL Server from PostgreSQL (a schema of its own in telrotor).</summary>
    public class SqlServerTests : IClassFixture<SqlServerTests.Schema>
    {
        public sealed class Schema : IDisposable
        {
            /// <summary>
            /// The "N" format gives 32 hex digits without hyphens, and the first 8 are kept, giving
            /// names like ts_1a2b3c4d.
            /// </summary>
            public readonly string Name = "ts_" + Guid.NewGuid().ToString("N").Substring(0, 8);

            /// <summary>
            /// xUnit builds one Schema per test class through IClassFixture, so these tables exist
            /// before the first test and are shared by all of them.
            /// </summary>
            public Schema() => Run($"CREATE SCHEMA {Name}; CREATE TABLE {Name}.item (id int PRIMARY KEY, name varchar(20)); INSERT INTO {Name}.item VALUES (1, 'bolt'), (2, 'nut'); CREATE TABLE {Name}.addr (host inet, net cidr);");

            /// <summary>
            /// CASCADE removes the tables with the schema; xUnit calls this after the class's last
            /// test.
            /// </summary>
            public void Dispose() => Run($"DROP SCHEMA {Name} CASCADE");

            static void Run(string sql)
            {
                // Connects straight to PostgreSQL with the bridge's database account, without
                // going through the app.
                var builder = new NpgsqlConnectionStringBuilder { Host = BridgeFixture.DbHost, Username = BridgeFixture.DbUser, Password = BridgeFixture.DbPassword, Database = "telrotor" };
                // Both using declarations dispose at the end of Run, closing the connection after
                // the single statement.
                using var conn = new NpgsqlConnection(builder.ConnectionString);
                conn.Open();
                using var cmd = new NpgsqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            }
        }

        readonly string schema;
        /// <summary>
        /// Keeps only the fixture's schema name, which is used to compose queries and expected DDL.
        /// </summary>
        public SqlServerTests(Schema schema) => this.schema = schema.Name;

        /// <summary>Saves a SQL Server and signs in to it (J3, J4).</summary>
        static Device SignIn(string user = null, string password = null, bool winAuth = false)
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "Sql Server"));
            device.Tap("add");
            device.Type("EditTextName", "local");
            device.Type("EditTextServer", "SQLSRV01");
            // With Windows authentication ticked, the user and password typed below are expected
            // not to matter.
            if (winAuth) device.Tick("checkBoxWinAuth");
            // Null falls back to the bridge's database account, so SignIn() with no arguments
            // succeeds.
            device.Type("EditTextUser", user ?? BridgeFixture.DbUser);
            device.Type("EditTextPassword", password ?? BridgeFixture.DbPassword);
            device.Tap("buttonSave");
            // Opens row 0, which these tests take to be the server just saved.
            device.Disclose(0);
            return device;
        }

        static void Go(Device device, params string[] rows)
        {
            // Each name is looked up on the screen left by the previous disclosure, so order
            // matters.
            foreach (var row in rows) device.Disclose(RowOf(device, row));
        }

        /// <summary>Signs in and opens the tables of the telrotor database, with the row of the given table selected.</summary>
        Device Tables(string table = "item")
        {
            var device = SignIn();
            Go(device, "Databases", "telrotor", "Tables");
            // Selects the row without opening it, so toolbar actions such as script, size and
            // addeditdelete apply to this table.
            device.Row(RowOf(device, table));
            return device;
        }

        [Fact]
        public void SignInOpensTheServerObjects()
        {
            var screen = SignIn().Screen();
            Assert.Contains("title: local", screen);
            Assert.Contains("| Agent |", screen);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var screen = SignIn(password: "wrong").Screen();
            Assert.Contains("password authentication failed", screen);
            // A failed sign-in leaves the user on the Sql Server list.
            Assert.Contains("title: Sql Server", screen);
        }

        [Fact]
        public void WindowsAuthenticationSignsInWithTheBridgeLogin()
        {
            // The bogus "nobody"/"nothing" credentials still reach the Databases row once Windows
            // authentication is ticked.
            Assert.Contains("| Databases |", SignIn("nobody", "nothing", winAuth: true).Screen());
        }

        [Fact]
        public void BrowseDatabaseTablesAndColumns()
        {
            var device = SignIn();
            Go(device, "Databases", "telrotor", "Tables", "item", "Columns");
            var screen = device.Screen();
            Assert.Contains("id | integer |  | 32 | 0 | No | Yes | No", screen);
            Assert.Contains("name | character varying | 20 |", screen);
            Assert.Empty(device.Crashes);
        }

        [Fact]
        public void ScriptShowsTheTableDdl()
        {
            var device = Tables();
            device.Tap("script");
            // This DDL uses an unquoted, schema-qualified name, whereas the designer's script
            // checked below quotes every identifier.
            Assert.Contains($"CREATE TABLE {schema}.item (\n  id integer NOT NULL,\n  name character varying(20) NULL,\n  CONSTRAINT item_pkey PRIMARY KEY (id)\n);", device.Screen());
        }

        [Fact]
        public void QueryRunsOnTheDatabaseAndShowsItsResult()
        {
            var device = SignIn();
            Go(device, "Databases", "telrotor");
            device.Tap("query");
            device.Type("EditTextQuery", $"SELECT name FROM {schema}.item ORDER BY id");
            device.Tap("buttonRun");
            // The count reflects the two seeded rows; buttonTable then lists them from index 0,
            // where "bolt" comes first by id.
            Assert.Contains("TextViewOutput: 2 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            Assert.Contains("0: bolt\n", device.Screen());
            device.Back();
            // Back returns to the query editor, and the bad query's PostgreSQL error is shown as
            // text.
            device.Type("EditTextQuery", "SELECT * FROM missing_table");
            device.Tap("buttonRun");
            Assert.Contains("relation \"missing_table\" does not exist", device.Screen());
        }

        [Fact]
        public void DesignedTableIsCreatedThenDropped()
        {
            var device = Tables();
            device.Tap("addeditdelete");
            // Designs a table "part" in the test schema with one primary-key varchar(12) column,
            // whose generated DDL is checked before it is run.
            device.Tap("Add");
            device.Type("EditTextTable", "part");
            device.Pick("SpinnerSchema", schema);
            device.Tap("add");
            device.Type("EditTextName", "code");
            device.Pick("SpinnerType", "character varying");
            device.Type("EditTextLength", "12");
            device.Tick("checkBoxPrimaryKey");
            device.Tap("buttonSave");
            device.Tap("script");
            Assert.Contains($"CREATE TABLE \"{schema}\".\"part\" (\n  \"code\" character varying(12) NOT NULL,\n  PRIMARY KEY (\"code\")\n);", device.Screen());
            device.Tap("buttonRun");
            // Two Backs return to the table list, and refresh is needed before "part" appears.
            device.Back();
            device.Back();
            device.Tap("refresh");
            device.Row(RowOf(device, "part"));
            device.Tap("addeditdelete");
            device.Tap("Delete");
            device.Tap("OK");
            // Delete does not drop the table itself; it fills the query editor with a DROP
            // statement that runs only on buttonRun.
            Assert.Contains($"EditTextQuery = \"DROP TABLE \"{schema}\".\"part\";\"", device.Screen());
            device.Tap("buttonRun");
            device.Back();
            device.Tap("refresh");
            Assert.Equal(-1, RowOf(device, "part"));
        }

        [Fact]
        public void EditedColumnsKeepTypesThatTheServerListLacks()
        {
            var device = Tables("addr");
            device.Tap("addeditdelete");
            device.Tap("Edit");
            // By the test's name, inet and cidr are missing from the server's type list, yet the
            // editor must preselect them and keep them on save.
            foreach (var (column, type) in new[] { ("host", "inet"), ("net", "cidr") })
            {
                device.Row(RowOf(device, column));
                device.Tap("edit");
                Assert.Contains($"SpinnerType = {type}", device.Screen());
                device.Tap("buttonSave");
                // After saving, the column name and its type must still be found on the same row.
                Assert.Equal(RowOf(device, column), RowOf(device, type));
            }
        }

        [Fact]
        public void SizeAndHelpAnswerFromTheCatalog()
        {
            var device = Tables();
            device.Tap("size");
            // The size list shows item with the fixture's two rows.
            Assert.Contains("0: item | 2 |", device.Screen());
            device.Back();
            device.Tap("help");
            var screen = device.Screen();
            // The spinner text lists its choices in braces after the current one; the help list
            // shows item owned by the database user.
            Assert.Contains("SpinnerTable = T1  {T1|T2|T3|T4|T5}", screen);
            Assert.Contains("0: item | " + BridgeFixture.DbUser + " | user table", screen);
        }

        [Fact]
        public void AgentJobStopsAndStarts()
        {
            var device = SignIn();
            Go(device, "Agent", "Jobs");
            // Reselects the job row before every action, then confirms the prompt with Ok.
            void act(string button)
            {
                device.Row(RowOf(device, "Rebuild Indexes"));
                device.Tap(button);
                device.Tap("Ok");
            }
            act("stop");
            Assert.Contains("Job 'Rebuild Indexes' stopped successfully.", device.Screen());
            device.Tap("OK");
            // A second stop on the now idle job is refused; after the start, refresh shows the job
            // Executing.
            act("stop");
            Assert.Contains("refused because the job is not currently running", device.Screen());
            device.Tap("OK");
            device.Tap("refresh");
            Assert.Contains("| Rebuild Indexes | Yes | Database Maintenance | sa | Idle |", device.Screen());
            act("start");
            device.Tap("OK");
            device.Tap("refresh");
            Assert.Contains("| Rebuild Indexes | Yes | Database Maintenance | sa | Executing |", device.Screen());
        }
    }
}
