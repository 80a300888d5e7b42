/*
 * Exercises the saved-server list through the UI driver and checks both the screen and what
 * Repository stores. Each test opens a bridge session and picks a backend's list. It then adds
 * servers through one shared form, so AddServer must run while such a list is open, because it
 * starts from the list's add button. The last test creates a SQLite file where the bridge browses
 * and saves it as a server. It then follows the content URI of the mail intent back to a readable
 * file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidHost;
using TelroTor.Instruments;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J3: saved servers of each backend (WindowsProg); J12 in AccessProg through its own file-provider authority.</summary>
    public class ServersTests
    {
        /// <summary>
        /// Leaves the server list of the named backend on screen, reached from a fresh WindowsProg
        /// bridge session.
        /// </summary>
        static Device OpenList(string backend)
        {
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, backend));
            return device;
        }

        static void AddServer(Device device, string name, string server, string password = "pw")
        {
            device.Tap("add");
            device.Type("EditTextName", name);
            device.Type("EditTextServer", server);
            // The user is fixed at "sa"; only the name, server and password vary between calls.
            device.Type("EditTextUser", "sa");
            device.Type("EditTextPassword", password);
            device.Tap("buttonSave");
        }

        [Fact]
        public void AddEditFindAndDeleteServers()
        {
            var device = OpenList("MySql");
            AddServer(device, "prod", "db1.local", "secret");
            AddServer(device, "test", "db2.local");

            device.Row(RowOf(device, "prod"));
            device.Tap("edit");
            device.Type("EditTextServer", "db9.local");
            device.Tap("buttonSave");
            // Reads the servers stored under backend 1, which the test expects to be the MySql
            // list opened above. The edit touched only the server name, so the password must still
            // be the encoded form of "secret".
            var prod = Repository.GetServers(1).Single(s => s.Name == "prod");
            Assert.Equal("db9.local", prod.ServerName);
            Assert.Equal(Encryption.ToBase64("secret"), prod.Password);

            // The upper-case search has to match "db2.local", so the filter is expected to ignore
            // case. "prod", whose server is now "db9.local", drops out of the rows.
            device.Type("searchView", "DB2.LOCAL");
            Assert.Equal(-1, RowOf(device, "prod"));
            device.Row(RowOf(device, "test"));
            device.Tap("delete");
            // Delete asks for confirmation first, and the row leaves Repository only after ok.
            device.Tap(Text(Resource.String.ok));
            Assert.Equal(new[] { "prod" }, Repository.GetServers(1).Select(s => s.Name));
            Assert.Empty(device.Crashes);
        }

        [Fact]
        public void EachBackendListsOnlyItsOwnServers()
        {
            var device = OpenList("MySql");
            AddServer(device, "my", "db.local");
            device.Back();
            // Back returns to the backend list, and the PostgreSQL list must not show the server
            // added under MySql.
            device.Disclose(RowOf(device, "PostgreSQL"));
            Assert.Equal(-1, RowOf(device, "my"));
            AddServer(device, "pg", "db.local");
            device.Back();
            device.Disclose(RowOf(device, "MySql"));
            // On returning, "my" is the only MySql row, at index 0, and the PostgreSQL server is
            // absent.
            Assert.Equal(0, RowOf(device, "my"));
            Assert.Equal(-1, RowOf(device, "pg"));
        }

        [Fact]
        public void SecondServerWithTheSameNameIsRefused()
        {
            var device = OpenList("PostgreSQL");
            AddServer(device, "prod", "a.local");
            // "PROD" differs from "prod" only in case, yet it is refused as a duplicate and just
            // one server is stored.
            AddServer(device, "PROD", "b.local");

            Assert.Contains(Text(Resource.String.duplicateEntry), device.Screen());
            Assert.Single(Repository.GetServers(MP_DatabaseType.MP_DB_PostgreSql));
        }

        [Fact]
        public void AccessProgMailsATableListWithItsAttachment()
        {
            var device = ConnectBridge("AccessProg");
            // The in-process bridge browses from its host's home, which is the app's data folder here.
            using (var db = new SQLite.SQLiteConnection(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "shop.db")))
                db.Execute("CREATE TABLE item (id integer PRIMARY KEY)");
            // Adds the new file as a server, opens it (row 0), then its Tables entry before
            // mailing the list.
            device.Tap("add");
            device.Disclose(RowOf(device, "shop.db"));
            device.Tap("buttonSave");
            device.Disclose(0);
            device.Disclose(RowOf(device, "Tables"));
            device.Tap("mail");

            var intent = Assert.Single(device.Intents).ToString();
            // The intent carries its attachment as a content URI under the app's own files
            // authority. Group 1 captures the path after the authority, up to whitespace or a
            // closing bracket. Once unescaped, it is read as a local file that must name the item
            // table.
            var stream = Regex.Match(intent, @"STREAM=content://com\.bridedex\.accessprog\.files(/[^\s\]]+)");
            Assert.True(stream.Success, intent);
            Assert.Contains("item", File.ReadAllText(Uri.UnescapeDataString(stream.Groups[1].Value)));
        }
    }
}
