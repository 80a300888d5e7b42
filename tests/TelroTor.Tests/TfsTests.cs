/*
 * Drives the TFS screens of WindowsProg against a server whose address and login come from
 * seed.tfs.json, read through WindowsTests.Seed. Open saves that server, signs in and discloses
 * the named rows in order, so each test starts from a fresh session at the depth it asks for. A
 * test that needs a second place calls Open again and replaces its device. Actions on rows go
 * through Act, and some tests search its returned text for the expected confirmation prompt.
 */
using AndroidHost;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J4, J22-J26: WindowsProg on the TFS server seeded in the bridge stand-in's seed.tfs.json.</summary>
    public class TfsTests
    {
        /// <summary>Signs in to the server, then opens the rows reading path in turn.</summary>
        static Device Open(params string[] path)
        {
            // Takes the first entry of the seed's Servers array; the string casts read its JSON
            // values.
            var server = WindowsTests.Seed("seed.tfs.json")["Servers"][0];
            var device = ConnectBridge("WindowsProg");
            device.Disclose(RowOf(device, "TFS"));
            device.Tap("add");
            device.Type("EditTextName", "tfs");
            device.Type("EditTextTFSUrl", (string)server["Url"]);
            device.Type("EditTextUser", (string)server["User"]);
            device.Type("EditTextPassword", (string)server["Password"]);
            device.Tap("buttonSave");
            device.Disclose(0);
            foreach (var row in path)
                device.Disclose(RowOf(device, row));
            return device;
        }

        [Fact]
        public void SignInListsCollectionsAndTheirProjects()
        {
            var device = Open();
            Assert.Contains("title: tfs", device.Screen());
            device.Disclose(RowOf(device, "ArchiveCollection"));
            device.Disclose(RowOf(device, "Projects"));
            Assert.True(RowOf(device, "Legacy") >= 0);
            // Alpha is absent from ArchiveCollection's projects, so each collection lists only its
            // own.
            Assert.Equal(-1, RowOf(device, "Alpha"));
        }

        [Fact]
        public void WorkItemCreatedAndEdited()
        {
            var device = Open("DefaultCollection", "Projects", "Alpha", "WorkItems");
            device.Tap("add");
            device.Type("EditTextTitle", "Checkout fails");
            device.Type("EditTextDetail", "Checkout throws");
            device.Pick("SpinnerArea", @"Alpha\Web");
            device.Tap("buttonSave");
            // The new item's id varies, so the message is matched by pattern.
            Assert.Matches(@"Work item \d+ created", device.Screen());
            device.Tap(Text(Resource.String.ok));
            // The new item must be listed with the area picked above.
            Assert.Contains(@"Checkout fails | Bug | New | New | John Doe | Alpha\Web", device.Screen());

            device.Row(RowOf(device, "Checkout fails"));
            device.Tap("edit");
            device.Type("EditTextTitle", "Checkout fails twice");
            device.Pick("SpinnerState", "Active");
            device.Tap("buttonSave");
            Assert.Matches(@"Work item \d+ updated", device.Screen());
            Assert.Contains("Checkout fails twice | Bug | Active", device.Screen());
        }

        [Fact]
        public void BuildQueuedAndStopped()
        {
            var device = Open("DefaultCollection", "Projects", "Alpha", "Builds");
            Assert.Contains(Text(Resource.String.queueTheBuild), Act(device, "Alpha-CI", "start"));
            // The build number varies, so only its shape, eight digits, a dot and a counter, is
            // matched.
            Assert.Matches(@"Build Alpha-CI_\d{8}\.\d+ queued", device.Screen());
            device.Tap(Text(Resource.String.ok));

            // Opening the definition shows its runs, and the queued run, listed as InProgress, is
            // the one stopped.
            device.Disclose(RowOf(device, "Alpha-CI"));
            Assert.Contains(Text(Resource.String.stopTheBuild), Act(device, "InProgress", "stop"));
            Assert.Matches(@"Build Alpha-CI_\d{8}\.\d+ stopped", device.Screen());
            Assert.Contains("| Stopped | Manual |", device.Screen());
        }

        [Fact]
        public void FileCheckedOutChangedCheckedInWithItsHistoryAndALabelItsVersion()
        {
            var device = Open("DefaultCollection", "Projects", "Alpha", "SourceControl", "Main", "Program.cs");
            // Check-out, editing and check-in all happen on the open file. The check-in comment is
            // what history later finds the changeset by.
            Act(device, null, "checkout");
            Assert.Contains(Text(Resource.String.checkedOutSuccessfully), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Type("EditTextSource", "class Program { }");
            device.Type("EditTextComments", "Simplify Program");
            Act(device, null, "checkin");
            Assert.Contains(Text(Resource.String.checkedInSuccessfully), device.Screen());
            device.Tap(Text(Resource.String.ok));

            device.Back();
            device.Row(RowOf(device, "Program.cs"));
            device.Tap("history");
            device.Disclose(RowOf(device, "Simplify Program"));
            // Opening the file inside that changeset shows the text just checked in.
            device.Disclose(RowOf(device, "$/Alpha/Main/Program.cs"));
            Assert.Contains("EditTextSource = \"class Program { }\"", device.Screen());

            // A new session opens the file under label v1.0, which must still hold older content
            // rather than the version just checked in.
            device = Open("DefaultCollection", "Projects", "Alpha", "Labels", "v1.0", "$/Alpha/Main/Program.cs");
            Assert.Contains("title: $/Alpha/Main/Program.cs", device.Screen());
            Assert.Contains("args.Length > 0", device.Screen());
        }

        [Fact]
        public void SourceRowsKeepTheirOwnIconsAfterASearch()
        {
            var device = Open("DefaultCollection", "Projects", "Alpha", "SourceControl");
            Assert.Contains("(adbuiltinBlack) | Main |", device.Screen());
            device.Type("searchView", "build");
            // After filtering, build.cmd must show its own icon and not Main's.
            Assert.Contains("(workitemsBlack) | build.cmd |", device.Screen());
        }

        [Fact]
        public void PendingChangeUndoneAndWorkspaceDeleted()
        {
            var device = Open("DefaultCollection", "Projects", "Alpha", "Pending Sets", "JDOE-PC");
            // Orders.cs has no lock, so unlock only reports that. The undo that follows then
            // removes its pending change, and README.md's change remains.
            Act(device, "Orders.cs", "unlock");
            Assert.Contains(Text(Resource.String.itemIsNotLocked), device.Screen());
            device.Tap(Text(Resource.String.ok));
            Assert.Contains(Text(Resource.String.undoTheSelectedItem), Act(device, null, "undo"));
            Assert.Contains(Text(Resource.String.operationCompletedSuccessfully), device.Screen());
            device.Tap(Text(Resource.String.ok));
            device.Tap("refresh");
            Assert.Equal(-1, RowOf(device, "Orders.cs"));
            Assert.True(RowOf(device, "README.md") >= 0);

            device = Open("DefaultCollection", "WorkSpaces");
            Act(device, "BUILD01", "delete");
            Assert.Contains(Text(Resource.String.workspaceDeletedSuccessfully), device.Screen());
            // The deleted workspace leaves the list without a refresh.
            Assert.Equal(-1, RowOf(device, "BUILD01"));
        }
    }
}
