/*
 * Drives the WindowsProg screens against a MariaDB server reached through the bridge. It checks
 * sign-in, the database, table and object tree, paged browsing, the query studio, mail export and
 * the table designer. A class fixture creates one uniquely named database and a login granted only
 * on it. xUnit builds that fixture once before the first test and disposes it after the last, so
 * all tests share its rows. Every test starts from SignIn, Open or Browse, each building on the
 * one before, and the expected row positions follow from the 60 seeded item rows.
 */
using System;
using System.IO;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidHost;
using MySqlConnector;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4-J13 on MySQL: WindowsProg, through the bridge, on MariaDB, as a login of the test's own that sees only its own database.</summary>
    public class MySqlTests : IClassFixture<MySqlTests.Database>
    {
        /// <summary>
        /// Creates the database, its own login and the seeded objects on construction, and drops
        /// both on disposal; the same instance is injected into every test of the class.
        /// </summary>
        public sealed class Database : IDisposable
        {
            /// <summary>
            /// The random 8-hex-digit suffix keeps runs from colliding, and the value serves as
            /// both the database name and the login name.
            /// </summary>
            public readonly string Name = "tt_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            /// <summary>
            /// A 32-hex-digit password, used by SignIn unless a test passes a wrong one.
            /// </summary>
            public readonly string Password = Guid.NewGuid().ToString("N");

            /// <summary>
            /// Runs as the bridge's admin login in one multi-statement batch. item gets rows
            /// i1..i60 from MariaDB's seq_1_to_60 sequence table, with qty = seq % 7; for example,
            /// i10 has qty 3 and i7 has qty 0. The paging, filter, search and query expectations
            /// below all rest on this data.
            /// </summary>
            public Database() => Run($@"CREATE DATABASE {Name}; CREATE USER '{Name}'@'%' IDENTIFIED BY '{Password}'; GRANT ALL ON {Name}.* TO '{Name}'@'%';
                USE {Name};
                CREATE TABLE item (id int AUTO_INCREMENT PRIMARY KEY, name varchar(20) NOT NULL, qty int, CONSTRAINT item_name UNIQUE (name));
                INSERT INTO item (name, qty) SELECT CONCAT('i', seq), seq % 7 FROM seq_1_to_60;
                CREATE TABLE memo (body longtext);
                CREATE VIEW stock AS SELECT name, qty FROM item;
                CREATE DEFINER = '{Name}'@'%' PROCEDURE restock(IN amount int) UPDATE item SET qty = qty + amount;
                CREATE DEFINER = '{Name}'@'%' FUNCTION twice(x int) RETURNS int DETERMINISTIC RETURN x * 2;");

            /// <summary>
            /// Dropping the database removes every seeded object and every test-created one, such
            /// as the table made; the login lives outside the database, so it is dropped
            /// separately.
            /// </summary>
            public void Dispose() => Run($"DROP DATABASE {Name}; DROP USER '{Name}'@'%'");

            static void Run(string sql)
            {
                // No database is set on the connection, so the batch has to USE or qualify names
                // itself.
                var builder = new MySqlConnectionStringBuilder { Server = BridgeFixture.DbHost, UserID = BridgeFixture.DbUser, Password = BridgeFixture.DbPassword };
                using var conn = new MySqlConnection(builder.ConnectionString);
                conn.Open();
                using var cmd = new MySqlCommand(sql, conn);
                cmd.ExecuteNonQuery();
            }
        }

        readonly Database db;
        public MySqlTests(Database db) => this.db = db;

        /// <summary>
        /// Saves a MySQL server entry that logs in as the fixture's login, then opens it; a null
        /// password means the right one.
        /// </summary>
        Device SignIn(string password = null)
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "MySql"));
            device.Tap("add");
            device.Type("EditTextName", "local");
            device.Type("EditTextServer", BridgeFixture.DbHost);
            device.Type("EditTextUser", db.Name);
            device.Type("EditTextPassword", password ?? db.Password);
            device.Tap("buttonSave");
            // Opens the server row just saved, which is the first row.
            device.Disclose(0);
            return device;
        }

        /// <summary>Databases → the test's database → one of its lists.</summary>
        Device Open(string list)
        {
            var device = SignIn();
            device.Disclose(RowOf(device, "Databases"));
            device.Disclose(RowOf(device, db.Name));
            device.Disclose(RowOf(device, list));
            return device;
        }

        /// <summary>
        /// Opens the data grid of item, whose 60 rows are paged.
        /// </summary>
        Device Browse()
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, "item"));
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
            Assert.Contains($"Access denied for user '{db.Name}'", screen);
            Assert.Contains("title: MySql", screen);
        }

        [Fact]
        public void BrowseDatabasesTablesAndColumns()
        {
            var device = SignIn();
            device.Disclose(RowOf(device, "Databases"));
            // The login's grant covers only its own database, so the list holds just
            // information_schema and that database, in that order.
            Assert.Equal(new[] { 0, 1 }, new[] { "information_schema", db.Name }.Select(n => RowOf(device, n)));
            device.Disclose(RowOf(device, db.Name));
            device.Disclose(RowOf(device, "Tables"));
            device.Disclose(RowOf(device, "item"));
            device.Disclose(RowOf(device, "Columns"));
            Assert.Equal(new[] { 0, 1, 2 }, new[] { "id", "name", "qty" }.Select(c => RowOf(device, c)));
        }

        [Theory]
        [InlineData("Views", "stock", "qty")]
        [InlineData("Procedures", "restock", "amount")]
        [InlineData("Functions", "twice", "x")]
        [InlineData("Indexes", "item_name", "name")]
        public void DatabaseObjectsAndWhatTheyHold(string list, string name, string part)
        {
            var device = Open(list);
            device.Disclose(RowOf(device, name));
            // The screen text becomes the failure message, so a failure shows what the list held
            // instead.
            Assert.True(RowOf(device, part) >= 0, device.Screen());
        }

        [Theory]
        [InlineData("Indexes", "PRIMARY", "id")]
        [InlineData("Constraints", "item_name", "name")]
        public void TableObjectsAndTheirColumns(string list, string name, string column)
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, "item"));
            device.Disclose(RowOf(device, list));
            device.Disclose(RowOf(device, name));
            // Each named object covers a single column, so that column is the only row, at index
            // 0.
            Assert.Equal(0, RowOf(device, column));
        }

        [Fact]
        public void BrowsePagesThroughTheRows()
        {
            var device = Browse();
            // The pages start at i1, i22 and i43, so each page holds 21 rows and the 60 rows split
            // into pages of 21, 21 and 18.
            Assert.Contains("pager: 1/3", device.Screen());
            Assert.Equal(0, RowOf(device, "i1"));
            // Each step reopens the search menu, moves to another page and checks which row leads
            // it.
            foreach (var (page, first) in new[] { ("Next", "i22"), ("Last", "i43"), ("First", "i1") })
            {
                device.Tap("search");
                device.Tap(page);
                Assert.Equal(0, RowOf(device, first));
            }
            device.Tap("search");
            device.Tap("Last");
            Assert.Contains("pager: 3/3", device.Screen());
            // i60 is the last row of the final page, below its first row i43.
            Assert.True(RowOf(device, "i60") > 0);
        }

        [Fact]
        public void BrowseIsFilteredAndSortedByTheServer()
        {
            var device = Browse();
            // Keeps the rows where seq % 7 = 3: i3, i10, i17, i24, i31, i38, i45, i52 and i59.
            Filter(device, "qty", "Equal to", "3");
            device.Tap("search");
            device.Tap("Sort");
            device.Tap("add");
            device.Pick("SpinnerColumn", "name");
            device.Tick("checkBoxAscending");
            device.Tap("buttonSave");
            device.Tap("search");
            // The nine rows are expected in descending text order of name, so i59 comes first, i3
            // sixth and i10 last; i4, with qty 4, is filtered out.
            Assert.Equal(new[] { 0, 5, 8, -1 }, new[] { "i59", "i3", "i10", "i4" }.Select(c => RowOf(device, c)));
            // Nine rows fit on one page, so no pager is expected.
            Assert.DoesNotContain("pager:", device.Screen());
        }

        [Fact]
        public void LoadedRowsAreSearchedShownInDetailAndSwitchedBetweenTilesAndList()
        {
            var device = Browse();
            device.Type("searchView", "i1");
            // Search narrows the loaded page i1..i21 to names that contain i1. That leaves i1 and
            // i10..i19, eleven rows with i19 at index 10, and i2 drops out.
            Assert.Equal(new[] { 0, 10, -1 }, new[] { "i1", "i19", "i2" }.Select(c => RowOf(device, c)));
            // Clearing the search brings back every loaded row, so i2 can be selected.
            device.Type("searchView", "");
            device.Row(RowOf(device, "i2"));
            device.Tap("detail");
            // The detail screen holds one group per column, with the label as the first child and
            // the value as the second.
            var layout = (ViewGroup)device.Activity.FindViewById(Resource.Id.layoutContent);
            var cells = Enumerable.Range(0, layout.ChildCount).Select(i => (ViewGroup)layout.GetChildAt(i))
                .Select(g => ((TextView)g.GetChildAt(0)).Text + "=" + ((TextView)g.GetChildAt(1)).Text);
            // Row i2 has id 2 and qty 2 % 7 = 2.
            Assert.Equal(new[] { "id=2", "name=i2", "qty=2" }, cells);

            // A fresh sign-in checks the header toggle: the databases list starts without a column
            // header and shows SCHEMA_NAME once expanded, with the fixture's database still at row
            // 1.
            device = SignIn();
            device.Disclose(RowOf(device, "Databases"));
            Assert.DoesNotContain("listviewHeader", device.Screen());
            device.Tap("expandcollapse");
            Assert.Contains("listviewHeader:  |  | SCHEMA_NAME |", device.Screen());
            Assert.Equal(1, RowOf(device, db.Name));
        }

        [Theory]
        [InlineData("Tables", "item", "CREATE TABLE `item` (")]
        [InlineData("Views", "stock", "VIEW `{0}`.`stock` AS select")]
        [InlineData("Procedures", "restock", "PROCEDURE `restock`(IN amount int)")]
        [InlineData("Functions", "twice", "FUNCTION `twice`(x int) RETURNS int")]
        public void ScriptOpensInQueryStudio(string list, string name, string text)
        {
            var device = Open(list);
            device.Row(RowOf(device, name));
            device.Tap("script");
            // Only the view's text holds a {0} placeholder, which is filled with the database
            // name; the other strings pass through unchanged.
            Assert.Contains(string.Format(text, db.Name), device.Screen());
        }

        [Fact]
        public void QueryRunsOnTheChosenDatabaseAndShowsItsResult()
        {
            var device = Open("Tables");
            device.Tap("query");
            device.Type("EditTextQuery", "SELECT name, qty * 2 AS twice FROM item WHERE id <= 3");
            device.Tap("buttonRun");
            // The rows with id up to 3 are i1, i2 and i3.
            Assert.Contains("TextViewOutput: 3 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            // The third row, at index 2, holds i3 and qty 3 * 2 = 6 in its twice column.
            Assert.Equal(new[] { 2, 2 }, new[] { "i3", "6" }.Select(c => RowOf(device, c)));
        }

        [Fact]
        public void NonQueryReportsTheRowsItMatched()
        {
            var device = Open("Tables");
            device.Tap("query");
            // Setting qty to itself leaves the data intact for the other tests sharing the
            // fixture. The expected count of 4 is therefore the number of matched rows (ids 1 to
            // 4), not of changed values.
            device.Type("EditTextQuery", "UPDATE item SET qty = qty WHERE id <= 4");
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
            Assert.Contains($"Table '{db.Name}.missing_table' doesn't exist", screen);
            // No result table is offered after an error.
            Assert.DoesNotContain("buttonTable", screen);
        }

        [Fact]
        public void QuerySavedToAFileOpensAgain()
        {
            var device = Open("Tables");
            device.Tap("query");
            device.Type("EditTextQuery", "SELECT COUNT(*) FROM item");
            device.Tap("save");
            device.Type("EditTextFile", "count.sql");
            device.Tap("buttonSave");
            Assert.Contains(Text(Resource.String.querySavedSuccessfully), device.Screen());
            // OK closes the saved message. Clearing the editor means the text seen after opening
            // must come from the file.
            device.Tap("OK");
            device.Tap("buttonClear");
            device.Tap("open");
            device.Disclose(RowOf(device, "count.sql"));
            Assert.Contains("EditTextQuery = \"SELECT COUNT(*) FROM item\"", device.Screen());
        }

        [Fact]
        public void MailSendsTheLoadedPageAsCsv()
        {
            var device = Browse();
            device.Tap("mail");
            // A single intent is expected, and it carries the attachment as a content URI under
            // the app's file provider.
            Assert.Contains("STREAM=content://com.bridedex.windowsprog.files/", device.Intents.Single().ToString());
            var csv = File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Documents", "temp", "attachment.csv"));
            Assert.Equal(new[] { "id,name,qty", "1,i1,1" }, csv.Take(2));
            // The file has 22 lines: the header plus the 21 rows of the loaded first page, not all
            // 60 rows.
            Assert.Equal(22, csv.Length);
        }

        [Fact]
        public void DesignedTableIsScriptedRunAndListed()
        {
            var device = Open("Tables");
            device.Tap("addeditdelete");
            device.Tap("Add");
            device.Type("EditTextTable", "made");
            foreach (var (column, type, key) in new[] { ("id", "int", true), ("label", "varchar", false) })
            {
                device.Tap("add");
                device.Type("EditTextName", column);
                device.Pick("SpinnerType", type);
                device.Type("EditTextLength", "30");
                // The key column is ticked as primary key and the other as nullable, which gives
                // the NOT NULL and NULL in the expected script.
                if (key) device.Tick("checkBoxPrimaryKey"); else device.Tick("checkBoxNullable");
                device.Tap("buttonSave");
            }
            device.Tap("script");
            // The length 30 is typed for both columns, but only varchar is scripted with it; int
            // is written without a length.
            Assert.Contains($"EditTextQuery = \"CREATE TABLE `{db.Name}`.`made` (\n  `id` int NOT NULL,\n  `label` varchar(30) NULL,\n  PRIMARY KEY (`id`)\n);\"", device.Screen());
            device.Tap("buttonRun");
            // The two steps back lead from the query studio to the tables list, where refresh
            // reloads the names after the CREATE has run.
            device.Back();
            device.Back();
            device.Tap("refresh");
            Assert.True(RowOf(device, "made") >= 0);
        }

        [Fact]
        public void EditedTableIsScriptedAgainstTheLiveTable()
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "item"));
            device.Tap("addeditdelete");
            device.Tap("Edit");
            // The designer loads the live table's columns in table order.
            Assert.Equal(new[] { 0, 1, 2 }, new[] { "id", "name", "qty" }.Select(c => RowOf(device, c)));
            device.Row(RowOf(device, "qty"));
            device.Tap("delete");
            device.Tap(Text(Resource.String.ok));
            device.Tap("add");
            device.Type("EditTextName", "note");
            device.Pick("SpinnerType", "text");
            device.Tick("checkBoxNullable");
            device.Tap("buttonSave");
            device.Tap("script");
            // Only the changes are scripted, in one ALTER TABLE: the dropped qty and the added
            // nullable note.
            Assert.Contains($"EditTextQuery = \"ALTER TABLE `{db.Name}`.`item`\n  DROP COLUMN `qty`,\n  ADD COLUMN `note` text NULL;\"", device.Screen());
        }

        [Fact]
        public void LongTextColumnOpensInTheColumnEditor()
        {
            var device = Open("Tables");
            device.Row(RowOf(device, "memo"));
            device.Tap("addeditdelete");
            device.Tap("Edit");
            device.Row(RowOf(device, "body"));
            device.Tap("edit");
            // memo.body is declared longtext in the fixture, and the column editor is expected to
            // show that type.
            Assert.Contains("SpinnerType = longtext", device.Screen());
        }
    }
}
