/*
 * Runs the WindowsProg PostgreSQL screens through the bridge against one schema per test class.
 * The class fixture creates that schema in the server's telrotor database and drops it with
 * CASCADE after the last test. It seeds 30 customers and one of each schema-level and table-level
 * object that the tests look for. SignIn uses the bridge's admin login, so Open narrows the schema
 * list with a filter on schema_name to reach the fixture's schema. Every test signs in anew
 * through SignIn, Open or Browse.
 */
using System;
using System.Linq;
using AndroidHost;
using Npgsql;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4-J7, J9, J10 on PostgreSQL: WindowsProg, through the bridge, on a schema of its own in the server's telrotor database.</summary>
    public class PostgreSqlTests : IClassFixture<PostgreSqlTests.Schema>
    {
        /// <summary>
        /// Seeds customer rows c1..c30, each named 'c' followed by its id. orders gets a two-column
        /// key, a foreign key, an index, a trigger and a rule. The schema also gets a domain, two
        /// functions, a view and a sequence.
        /// </summary>
        public sealed class Schema : IDisposable
        {
            public readonly string Name = "tt_" + Guid.NewGuid().ToString("N").Substring(0, 8);

            /// <summary>
            /// Every statement after SET search_path creates its object in the new schema. The rule
            /// turns deletes on orders into no-ops, and the trigger function returns NEW unchanged.
            /// </summary>
            public Schema() => Run($@"CREATE SCHEMA {Name}; SET search_path TO {Name};
                CREATE DOMAIN price AS numeric(10,2) CONSTRAINT price_positive CHECK (VALUE > 0);
                CREATE TABLE customer (id int PRIMARY KEY, name text NOT NULL);
                INSERT INTO customer SELECT g, 'c' || g FROM generate_series(1, 30) g;
                CREATE TABLE orders (id int, line int, customer_id int CONSTRAINT orders_customer REFERENCES customer, amount price, PRIMARY KEY (id, line));
                CREATE INDEX orders_by_customer ON orders (customer_id, amount);
                CREATE TABLE notes (id int);
                CREATE FUNCTION add_up(a int, b int) RETURNS int LANGUAGE sql AS 'SELECT a + b';
                CREATE FUNCTION touch() RETURNS trigger LANGUAGE plpgsql AS 'BEGIN RETURN NEW; END';
                CREATE TRIGGER orders_touch BEFORE INSERT ON orders FOR EACH ROW EXECUTE FUNCTION touch();
                CREATE RULE orders_keep AS ON DELETE TO orders DO INSTEAD NOTHING;
                CREATE VIEW big_orders AS SELECT id, amount FROM orders WHERE amount > 10;
                CREATE SEQUENCE ticket;");

            /// <summary>
            /// CASCADE drops every object in the schema, including the rows that tests insert into
            /// notes.
            /// </summary>
            public void Dispose() => Run($"DROP SCHEMA {Name} CASCADE");

            static void Run(string sql)
            {
                var builder = new NpgsqlConnectionStringBuilder { Host = BridgeFixture.DbHost, Username = BridgeFixture.DbUser, Password = BridgeFixture.DbPassword, Database = "telrotor" };
                using var conn = new NpgsqlConnection(builder.ConnectionString);
                conn.Open();
                using var cmd = new NpgsqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            }
        }

        readonly Schema schema;
        public PostgreSqlTests(Schema schema) => this.schema = schema;

        /// <summary>Starts the app, saves the in-process bridge and signs in to it (J1, J2).</summary>
        static Device SignIn(string password = null)
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "PostgreSQL"));
            device.Tap("add");
            device.Type("EditTextName", "local");
            device.Type("EditTextServer", BridgeFixture.DbHost);
            device.Type("EditTextUser", BridgeFixture.DbUser);
            device.Type("EditTextPassword", password ?? BridgeFixture.DbPassword);
            device.Tap("buttonSave");
            device.Disclose(0);
            return device;
        }

        /// <summary>Databases → telrotor → the schemas filtered by the server to the test's own → its menu → one of its lists.</summary>
        Device Open(string list)
        {
            var device = SignIn();
            device.Disclose(RowOf(device, "Databases"));
            device.Disclose(RowOf(device, "telrotor"));
            // The filter leaves the fixture's schema as the one row, which Disclose(0) opens.
            Filter(device, "schema_name", "Equal to", schema.Name);
            device.Disclose(0);
            device.Disclose(RowOf(device, list));
            return device;
        }

        Device Browse()
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, "customer"));
            device.Disclose(RowOf(device, "Browse"));
            return device;
        }

        [Fact]
        public void SignInOpensTheServerMenu()
        {
            var screen = SignIn().Screen();
            Assert.Contains("title: local", screen);
            Assert.Contains("| Databases |", screen);
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServerMessage()
        {
            var screen = SignIn("wrong").Screen();
            Assert.Contains("password authentication failed", screen);
            Assert.Contains("title: PostgreSQL", screen);
        }

        [Fact]
        public void BrowseTablesAndTheirColumns()
        {
            var device = Open("Tables");
            Assert.True(RowOf(device, "customer") >= 0);
            device.Disclose(RowOf(device, "orders"));
            device.Disclose(RowOf(device, "Columns"));
            // The columns come in their declared order.
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { "id", "line", "customer_id", "amount" }.Select(c => RowOf(device, c)));
        }

        [Theory]
        [InlineData("Domains", "price", "price_positive")]
        [InlineData("Functions", "add_up", "b")]
        [InlineData("Views", "big_orders", "amount")]
        [InlineData("Indexes", "orders_by_customer", "amount")]
        public void SchemaObjectsAndWhatTheyHold(string list, string name, string part)
        {
            var device = Open(list);
            device.Disclose(RowOf(device, name));
            // part is an item under the opened object: the domain's check constraint, a function
            // argument, a view column or an indexed column.
            Assert.True(RowOf(device, part) >= 0, device.Screen());
        }

        /// <summary>
        /// These lists are opened only to check that the name appears in them.
        /// </summary>
        [Theory]
        [InlineData("Sequences", "ticket")]
        [InlineData("Triggers", "orders_touch")]
        public void SchemaLeafLists(string list, string name) => Assert.True(RowOf(Open(list), name) >= 0);

        /// <summary>
        /// orders_pkey is PostgreSQL's default name for the primary key index of orders. A null
        /// column means the entry is only checked for presence and is not opened.
        /// </summary>
        [Theory]
        [InlineData("Indexes", "orders_pkey", "line")]
        [InlineData("Constraints", "orders_customer", "customer_id")]
        [InlineData("Triggers", "orders_touch", null)]
        [InlineData("Rules", "orders_keep", null)]
        public void TableObjectsAndTheirColumns(string list, string name, string column)
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, "orders"));
            device.Disclose(RowOf(device, list));
            Assert.True(RowOf(device, name) >= 0);
            if (column == null) return;
            device.Disclose(RowOf(device, name));
            Assert.True(RowOf(device, column) >= 0);
        }

        [Fact]
        public void ScriptOfATableOpensInQueryStudio()
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "orders"));
            device.Tap("script");
            var screen = device.Screen();
            Assert.Contains($"EditTextQuery = \"CREATE TABLE {schema.Name}.orders (", screen);
            // The script carries the foreign key constraint under its declared name.
            Assert.Contains("CONSTRAINT orders_customer FOREIGN KEY (customer_id)", screen);
        }

        [Fact]
        public void ScriptOfATableTriggerNamesTheTableOfTheParentScreen()
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, "orders"));
            device.Disclose(RowOf(device, "Triggers"));
            device.Row(0);
            device.Tap("script");
            // The trigger is reached under the orders table, and its script names that table
            // qualified with the schema.
            Assert.Contains($"CREATE TRIGGER orders_touch BEFORE INSERT ON {schema.Name}.orders", device.Screen());
        }

        [Fact]
        public void QueryRunsOnTheChosenDatabaseAndShowsItsResult()
        {
            var device = Open("Tables");
            device.Tap("query");
            device.Type("EditTextQuery", $"SELECT name, id * 2 AS twice FROM {schema.Name}.customer WHERE id <= 3 ORDER BY id");
            device.Tap("buttonRun");
            Assert.Contains("TextViewOutput: 3 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            // Ordered by id, c3 is at row 2, and its twice value is 3 * 2 = 6.
            Assert.Equal(2, RowOf(device, "c3"));
            Assert.Equal(2, RowOf(device, "6"));
        }

        [Fact]
        public void NonQueryReportsTheRowsItChanged()
        {
            var device = Open("Tables");
            device.Tap("query");
            // generate_series(1, 4) inserts four rows; no other test reads notes.
            device.Type("EditTextQuery", $"INSERT INTO {schema.Name}.notes SELECT generate_series(1, 4)");
            device.Tick("checkBoxNonQuery");
            device.Tap("buttonRun");
            Assert.Contains("TextViewOutput: 4 row(s) affected", device.Screen());
        }

        [Fact]
        public void FailingQueryShowsTheServerMessage()
        {
            var device = Open("Tables");
            device.Tap("query");
            device.Type("EditTextQuery", "SELECT * FROM missing_table");
            device.Tap("buttonRun");
            var screen = device.Screen();
            // missing_table is unqualified and exists nowhere on the search path, so the server's
            // relation error is shown and no result table is offered.
            Assert.Contains("relation \"missing_table\" does not exist", screen);
            Assert.DoesNotContain("buttonTable", screen);
        }

        [Fact]
        public void BrowsePagesThroughTheRows()
        {
            var device = Browse();
            // The 30 rows span two pages, and the second page holds c30 but not c1.
            Assert.Contains("pager: 1/2", device.Screen());
            Assert.Equal(0, RowOf(device, "c1"));
            device.Tap("search");
            device.Tap("Next");
            Assert.Contains("pager: 2/2", device.Screen());
            Assert.True(RowOf(device, "c30") >= 0);
            Assert.Equal(-1, RowOf(device, "c1"));
        }

        [Fact]
        public void BrowseIsFilteredAndSortedByTheServer()
        {
            var device = Browse();
            // Keeps c26..c30.
            Filter(device, "id", "Greater than", "25");
            device.Tap("search");
            device.Tap("Sort");
            device.Tap("add");
            device.Tick("checkBoxAscending");
            device.Tap("buttonSave");
            device.Tap("search");
            // The five rows are expected from c30 down, with c30 at 0 and c26 at 4; c25 is
            // filtered out.
            Assert.Equal(new[] { 0, 4, -1 }, new[] { "c30", "c26", "c25" }.Select(c => RowOf(device, c)));
            // Five rows fit on one page, so no pager is expected.
            Assert.DoesNotContain("pager:", device.Screen());
        }
    }
}
