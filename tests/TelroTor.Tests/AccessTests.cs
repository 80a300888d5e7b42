/*
 * Each test builds a fresh folder under the bridge's browsing root, holding a SQLite file named
 * shop.accdb and a text file named notes.mdb, then drives AccessProg through the remote file
 * browser and the database sign-in. The helpers chain: Open calls SignIn, SignIn calls PickFile,
 * and PickFile calls ConnectBridge and then CreateFiles, so every test starts from a new device
 * and a new folder. xUnit builds a new instance for each test and calls Dispose afterwards, which
 * removes that test's folder.
 */
using System;
using System.IO;
using AndroidHost;
using Microsoft.Data.Sqlite;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J16, J4, J5, J9, J10 on Access: AccessProg picks a database file (a SQLite file here) on the bridge host and works on it.</summary>
    public class AccessTests : IDisposable
    {
        /// <summary>
        /// Set by CreateFiles and read by Dispose and PickedFileIsSavedAsADatabase; it stays null
        /// when a test fails before CreateFiles runs, and Dispose then deletes nothing.
        /// </summary>
        string folder;

        public void Dispose()
        {
            // The recursive delete removes both files; this works only because the connection in
            // CreateFiles turns pooling off, so no pooled connection still holds shop.accdb open.
            if (folder != null) Directory.Delete(folder, true);
        }

        /// <summary>A folder of the bridge's browsing root holding shop.accdb (database password "secret") and notes.mdb (not a database).</summary>
        string CreateFiles()
        {
            // The bridge's FilesRoot setting, or the user profile when it is unset; the bridge
            // must browse this same root for the folder to show up.
            var root = BridgeFixture.Setting("FilesRoot") ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // For example "tt-3f2a9c01": the first 8 hex digits of a new GUID keep folders left
            // over from earlier runs apart.
            folder = Path.Combine(root, "tt-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            // The .mdb name with text contents is what FileThatIsNoDatabaseIsRefused needs, where
            // SQLite's "file is not a database" error is expected.
            File.WriteAllText(Path.Combine(folder, "notes.mdb"), "These are notes, not a database.");
            using var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(folder, "shop.accdb"), Pooling = false }.ConnectionString);
            conn.Open();
            // MSysPassword holds the password SignIn types and must stay out of the Tables list.
            // Customers.Name UNIQUE yields SQLite's sqlite_autoindex_Customers_1, the REFERENCES
            // clause yields the CustomersOrders relation, and BigOrders is listed under Queries.
            using var cmd = new SqliteCommand(@"CREATE TABLE MSysPassword (Password TEXT); INSERT INTO MSysPassword VALUES (@password);
                CREATE TABLE Customers (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL UNIQUE, City TEXT);
                CREATE TABLE Orders (Id INTEGER PRIMARY KEY, CustomerId INTEGER REFERENCES Customers (Id), Amount REAL);
                CREATE INDEX OrdersByCustomer ON Orders (CustomerId, Amount);
                CREATE VIEW BigOrders AS SELECT * FROM Orders WHERE Amount > 10;
                WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < @count) INSERT INTO Customers (Name) SELECT 'c' || i FROM n;", conn);
            cmd.Parameters.AddWithValue("@password", "secret");
            // The recursive CTE inserts c1 to c30; BrowseTablesColumnsAndRows expects these 30
            // rows to take two pages, and QueryShowsItsResult expects a count of 30.
            cmd.Parameters.AddWithValue("@count", 30);
            cmd.ExecuteNonQuery();
            return folder;
        }

        /// <summary>Add on the Access list: the remote file browser, into the test's folder, onto the file.</summary>
        Device PickFile(string file)
        {
            var device = ConnectBridge("AccessProg");
            // Only the folder's name is needed, because the remote browser lists entries by name.
            var name = Path.GetFileName(CreateFiles());
            device.Tap("add");
            device.Disclose(RowOf(device, name));
            device.Disclose(RowOf(device, file));
            return device;
        }

        Device SignIn(string databasePassword = "secret", string file = "shop.accdb")
        {
            var device = PickFile(file);
            device.Type("EditTextDBPassword", databasePassword);
            device.Tap("buttonSave");
            // The data folder is fresh, so the saved database is the only row and row 0 opens it.
            device.Disclose(0);
            return device;
        }

        Device Open(string list)
        {
            var device = SignIn();
            device.Disclose(RowOf(device, list));
            return device;
        }

        [Fact]
        public void PickedFileIsSavedAsADatabase()
        {
            var device = PickFile("shop.accdb");
            var screen = device.Screen();
            Assert.Contains("EditTextName = \"shop.accdb\"", screen);
            Assert.Contains($"EditTextDatabase = \"{Path.Combine(folder, "shop.accdb")}\"", screen);
            Assert.Contains("EditTextUser = \"Admin\"", screen);
            device.Tap("buttonSave");
            // After saving, the picked file becomes the first row of the Access list.
            Assert.Equal(0, RowOf(device, "shop.accdb"));
        }

        [Fact]
        public void SignInOpensTheDatabaseMenu()
        {
            var screen = SignIn().Screen();
            Assert.Contains("| Tables |", screen);
            Assert.Contains("| Macros |", screen);
        }

        [Fact]
        public void WrongDatabasePasswordIsRefused()
        {
            var screen = SignIn("guess").Screen();
            Assert.Contains("Not a valid password.", screen);
            Assert.Contains("title: Access", screen);
        }

        [Fact]
        public void FileThatIsNoDatabaseIsRefused()
        {
            var screen = SignIn("", "notes.mdb").Screen();
            Assert.Contains("file is not a database", screen);
            Assert.Contains("title: Access", screen);
        }

        [Fact]
        public void BrowseTablesColumnsAndRows()
        {
            var device = Open("Tables");
            // -1 means no row reads MSysPassword: the password table is expected to stay hidden.
            Assert.Equal(-1, RowOf(device, "MSysPassword"));
            device.Disclose(RowOf(device, "Customers"));
            device.Disclose(RowOf(device, "Columns"));
            // The columns are numbered from 0 in their CREATE order (Id, Name, City), so City is
            // row 2.
            Assert.Equal(2, RowOf(device, "City"));
            device.Back();
            device.Disclose(RowOf(device, "Browse"));
            Assert.Contains("pager: 1/2", device.Screen());
            Assert.Equal(0, RowOf(device, "c1"));
        }

        [Theory]
        [InlineData("Orders", "OrdersByCustomer", "Amount")]
        [InlineData("Customers", "sqlite_autoindex_Customers_1", "Name")]
        public void IndexesAndTheirColumns(string table, string index, string column)
        {
            var device = Open("Tables");
            device.Disclose(RowOf(device, table));
            device.Disclose(RowOf(device, "Indexes"));
            device.Disclose(RowOf(device, index));
            Assert.True(RowOf(device, column) >= 0);
        }

        [Fact]
        public void RelationsAndTheirColumns()
        {
            var device = Open("Relations");
            device.Disclose(RowOf(device, "CustomersOrders"));
            Assert.Contains("| Customers | Id | Orders | CustomerId", device.Screen());
        }

        [Theory]
        [InlineData("Queries", "BigOrders")]
        [InlineData("Forms", "Customers")]
        public void DatabaseObjectsAreListed(string list, string name) => Assert.True(RowOf(Open(list), name) >= 0);

        [Theory]
        [InlineData("Tables", "Customers", "CREATE TABLE Customers (Id INTEGER PRIMARY KEY")]
        [InlineData("Relations", "CustomersOrders", "ALTER TABLE \"Orders\" ADD CONSTRAINT \"CustomersOrders\" FOREIGN KEY (\"CustomerId\") REFERENCES \"Customers\" (\"Id\");")]
        [InlineData("Modules", "Utilities", "Option Compare Database")]
        public void ScriptOpensInQueryStudio(string list, string name, string script)
        {
            var device = Open(list);
            device.Row(RowOf(device, name));
            device.Tap("script");
            Assert.Contains("EditTextQuery = \"" + script, device.Screen());
        }

        [Fact]
        public void QueryShowsItsResult()
        {
            var device = Open("Tables");
            device.Tap("query");
            device.Type("EditTextQuery", "SELECT count(*) AS total FROM Customers");
            device.Tap("buttonRun");
            // count(*) returns one row, and the table view shows its value, 30, in row 0.
            Assert.Contains("TextViewOutput: 1 row(s) returned", device.Screen());
            device.Tap("buttonTable");
            Assert.Equal(0, RowOf(device, "30"));
        }
    }
}
