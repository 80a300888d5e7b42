/*
 * Each test starts WindowsProg with a fresh data folder. It checks both the screen and the bridges
 * stored through Repository, so the form, the search and the duplicate check are tested against
 * what is actually saved.
 */
using System.Linq;
using AndroidHost;
using TelroTor.Instruments;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J1: bridge connections kept on the phone.</summary>
    public class BridgesTests
    {
        /// <summary>
        /// No port is typed, so the form keeps whatever port it shows by default.
        /// </summary>
        static void AddBridge(Device device, string server, string password = "secret")
        {
            device.Tap("add");
            device.Type("EditTextBridgeServer", server);
            device.Type("EditTextUser", "admin");
            device.Type("EditTextPassword", password);
            device.Tap("buttonSave");
        }

        [Fact]
        public void AddEditSearchAndDeleteBridges()
        {
            var device = Start();
            AddBridge(device, "alpha.local");
            AddBridge(device, "beta.local", "other");

            device.Row(0);
            device.Tap("edit");
            // The edit form does not show the stored password; it shows an empty field.
            Assert.Contains("EditTextPassword = \"\"", device.Screen());
            device.Type("EditTextPort", "23456");
            device.Tap("buttonSave");
            var alpha = Repository.GetBridges().Single(b => b.Server == "alpha.local");
            Assert.Equal(23456, alpha.Port);
            // Saving with the password field left empty keeps the stored MD5 hash of the original
            // "secret".
            Assert.Equal(Encryption.MD5Hash("secret"), alpha.Password);

            // "BETA" finds beta.local, so the search is expected to ignore case.
            device.Type("searchView", "BETA");
            var found = device.Screen();
            Assert.Contains("beta.local", found);
            Assert.DoesNotContain("alpha.local", found);
            // Clearing the search brings both rows back before a row is picked by its number.
            device.Type("searchView", "");

            // Row 1 is taken to be beta.local, the second bridge added.
            device.Row(1);
            device.Tap("delete");
            device.Tap(Text(Resource.String.ok));
            Assert.Equal(new[] { "alpha.local" }, Repository.GetBridges().Select(b => b.Server));
            Assert.DoesNotContain("beta.local", device.Screen());
            Assert.Empty(device.Crashes);
        }

        [Fact]
        public void FormWithoutServerAndPortIsRefused()
        {
            var device = Start();
            device.Tap("add");
            // The port field is cleared and the server field is never typed, so two errors are
            // expected while the user field passes.
            device.Type("EditTextPort", "");
            device.Type("EditTextUser", "admin");
            device.Type("EditTextPassword", "secret");
            device.Tap("buttonSave");

            var screen = device.Screen();
            Assert.Contains(Text(Resource.String.invalidBridgeServer), screen);
            Assert.Contains(Text(Resource.String.invalidPort), screen);
            Assert.DoesNotContain(Text(Resource.String.invalidUser), screen);
            Assert.Empty(Repository.GetBridges());
            device.Tap(Text(Resource.String.ok));
            // After OK, the form stays open with its typed values kept.
            Assert.Contains("EditTextUser = \"admin\"", device.Screen());
        }

        [Fact]
        public void SecondBridgeWithTheSameServerIsRefused()
        {
            var device = Start();
            AddBridge(device, "alpha.local");
            // ALPHA.local differs from alpha.local only in case, and it is still expected to be
            // refused as a duplicate.
            AddBridge(device, "ALPHA.local");

            Assert.Contains(Text(Resource.String.duplicateEntry), device.Screen());
            Assert.Single(Repository.GetBridges());
        }
    }
}
