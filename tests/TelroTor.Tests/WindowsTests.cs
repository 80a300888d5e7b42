/*
 * Drives the Windows machine screens of WindowsProg against the first machine in
 * seed.windows.json. Seed parses a JSON file copied next to the test assembly, and TfsTests uses
 * it as well. SignIn saves a server from the machine's name, user, password and domain, then opens
 * it, and Open discloses tiles by name from there. Tests change seeded state through Act or forms,
 * then check the rows the screen lists. The event-log test also swaps the default thread culture
 * for one with a dot date separator and restores it in finally.
 */
using System;
using System.Globalization;
using System.IO;
using AndroidHost;
using Newtonsoft.Json.Linq;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4, J17-J21: WindowsProg on the machine seeded in the bridge stand-in's seed.windows.json.</summary>
    public class WindowsTests
    {
        /// <summary>
        /// AppContext.BaseDirectory is the folder the tests run from, and File.ReadAllText throws
        /// if the seed file is not there.
        /// </summary>
        internal static JObject Seed(string file) => JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));

        static Device SignIn(string password = null)
        {
            var machine = Seed("seed.windows.json")["Machines"][0];
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "Windows"));
            device.Tap("add");
            device.Type("EditTextName", "server");
            device.Type("EditTextMachine", (string)machine["Name"]);
            device.Type("EditTextUser", (string)machine["User"]);
            // Null uses the seed's password; any other value tests a refused logon.
            device.Type("EditTextPassword", password ?? (string)machine["Password"]);
            device.Type("EditTextDomain", (string)machine["Domain"]);
            device.Tap("buttonSave");
            device.Disclose(0);
            return device;
        }

        /// <summary>Signs in, then opens the tiles of path in turn from the machine's menu.</summary>
        static Device Open(params string[] path)
        {
            var device = SignIn();
            foreach (var tile in path)
                device.Disclose(RowOf(device, tile));
            return device;
        }

        [Fact]
        public void SignInOpensTheMachineMenu()
        {
            var device = SignIn();
            Assert.Contains("title: server", device.Screen());
            Assert.True(RowOf(device, "Active Directory") >= 0);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var screen = SignIn("wrong").Screen();
            Assert.Contains("Logon failure", screen);
            // A failed logon leaves the user on the Windows list.
            Assert.Contains("title: Windows", screen);
        }

        [Fact]
        public void ServiceStoppedAndStarted()
        {
            var device = Open("Services");
            // Act returns the confirmation prompt; once confirmed, the spooler's row reads
            // Stopped.
            Assert.Contains("Stop the Service?", Act(device, "Spooler", "stop"));
            Assert.Contains(Text(Resource.String.operationCompletedSuccessfully), device.Screen());
            Assert.Contains("Spooler | Print Spooler | Stopped", device.Screen());
            device.Tap(Text(Resource.String.ok));
            Act(device, "Spooler", "start");
            Assert.Contains("Spooler | Print Spooler | Running", device.Screen());
        }

        [Fact]
        public void EventLogOfThePickedDateInAnyCulture()
        {
            // InvariantCulture is read-only, so a clone is changed instead; the picked date must
            // still select the same day's entries under a dot separator.
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.DateTimeFormat.DateSeparator = ".";
            // This becomes the culture of every thread that has none set explicitly. The finally
            // block resets it to null so other tests get the system default back.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            try
            {
                var device = Open("EventLogs", "Application");
                device.Tap("calendar");
                device.Type("date", "2024-03-05");
                device.Tap(Text(Resource.String.ok));
                var screen = device.Screen();
                Assert.Contains("Faulting application name", screen);
                Assert.Contains("I/O requests taking longer", screen);
                // The day's entries are shown, while the entry mentioning DefaultAppPool must be
                // filtered out.
                Assert.DoesNotContain("DefaultAppPool", screen);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void ApplicationPoolRecycledAndSiteRestarted()
        {
            var device = Open("IIS", "Application Pools");
            Assert.Contains("Recycle the Application Pool?", Act(device, "DefaultAppPool", "restart"));
            Assert.Contains(Text(Resource.String.operationCompletedSuccessfully), device.Screen());
            Assert.Contains("DefaultAppPool | Started", device.Screen());
            // The recycle must replace the pool's old timestamp in its row.
            Assert.DoesNotContain("Integrated | 2024-03-04 09:12:45", device.Screen());

            device.Tap(Text(Resource.String.ok));
            device.Back();
            device.Disclose(RowOf(device, "Sites"));
            Assert.Contains("Restart the Site?", Act(device, "Intranet", "restart"));
            // The site's row reads Started after the restart.
            Assert.Contains("Intranet | 2 | Started", device.Screen());
        }

        [Fact]
        public void UserCreatedJoinedToAGroupChangedAndUnlockedAndComputerRestarted()
        {
            var device = Open("Active Directory", "Users");
            device.Tap("add");
            device.Type("EditTextFirstName", "Ann");
            device.Type("EditTextLastName", "Kim");
            device.Type("EditTextLogonName", "akim");
            device.Type("EditTextPassword", "Start#123");
            device.Tap("buttonSave");
            Assert.Contains(Text(Resource.String.userCreatedSuccessfully), device.Screen());
            device.Tap(Text(Resource.String.ok));
            // The new user is listed with a distinguished name built from the first and last names
            // under the Users container.
            Assert.Contains("Ann Kim | akim | CN=Ann Kim,CN=Users,DC=contoso,DC=local | Yes | No", device.Screen());

            device.Disclose(RowOf(device, "Ann Kim"));
            device.Disclose(RowOf(device, "MemberOf"));
            device.Tap("add");
            // Picking the group adds the membership; after Back, the group has to appear in the
            // user's MemberOf list.
            device.Disclose(RowOf(device, "Sales"));
            Assert.Contains(Text(Resource.String.userAddedToGroup), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Back();
            Assert.True(RowOf(device, "Sales") >= 0);
            device.Back();

            device.Disclose(RowOf(device, "Set Password"));
            device.Type("EditTextPassword", "Next#456");
            device.Type("EditTextRetypePassword", "Next#456");
            device.Tap("buttonSave");
            Assert.Contains(Text(Resource.String.passwordChangedSuccessfully), device.Screen());
            device.Tap(Text(Resource.String.ok));

            device.Disclose(RowOf(device, "Enable/Disable"));
            // The user is enabled, so the prompt offers Disable. After Back, the first flag after
            // the distinguished name turns from Yes to No.
            Assert.Contains("Disable", device.Screen());
            device.Tap(Text(Resource.String.ok));
            Assert.Contains(Text(Resource.String.userStateChanged), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Disclose(RowOf(device, "Unlock"));
            // The new account was never locked, so Unlock only reports that.
            Assert.Contains(Text(Resource.String.UserIsAlreadyUnlocked), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Back();
            Assert.Contains("Ann Kim | akim | CN=Ann Kim,CN=Users,DC=contoso,DC=local | No | No", device.Screen());

            // A seeded account is unlocked instead, and its row afterwards shows Yes | No.
            device.Disclose(RowOf(device, "Mary Lopez"));
            device.Disclose(RowOf(device, "Unlock"));
            device.Tap(Text(Resource.String.ok));
            Assert.Contains(Text(Resource.String.userUnlocked), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Back();
            Assert.Contains("Mary Lopez | mlopez | CN=Mary Lopez,CN=Users,DC=contoso,DC=local | Yes | No", device.Screen());

            // Two Backs return to the directory menu, and Computer is opened there.
            device.Back();
            device.Disclose(RowOf(device, "Computer"));
            Act(device, "WS-DEV02", "restart");
            Assert.Contains(Text(Resource.String.machineStateChanged), device.Screen());
        }

        [Fact]
        public void HyperVMachinePaused()
        {
            var device = Open("HyperVisor");
            Act(device, "VM-WEB01", "pause");
            Assert.Contains(Text(Resource.String.machineStateChanged), device.Screen());
            // After the pause, the machine's row reads Paused.
            Assert.Contains("VM-WEB01 | Paused", device.Screen());
        }
    }
}
