/*
 * Drives a list of remote files and folders, where each row's Type column decides its icon and
 * what a tap does. Tapping a File row builds a FileInfo from its Name and Path and passes it to
 * the fragment's OpenSave callback. Tapping any other row opens a nested browser for it, passing
 * on the same browser type, default name, startup directory and callback. Home leaves all nested
 * browser screens at once.
 */
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.Fragments;
using System.Collections.Generic;

namespace TelroTor.Controllers
{
    public class RemoteFileBrowserDataController : TableDataController
    {
        public RemoteFileBrowserFragment RemoteFileBrowserFragment => GridFragment as RemoteFileBrowserFragment;

        public List<object> fileBrowserParameters()
        {
            var defaultFilename = RemoteFileBrowserFragment.DefaultFileName ?? string.Empty;
            // A browser whose parent screen is not itself a remote browser is the top level. A
            // nested one takes its directory from the Path column of the parent's Data row. The
            // returned list holds the startup directory first, then the default file name.
            var isTopLevelBrowser = (RemoteFileBrowserFragment.Parent.Screen.ID != "SCREEN_REMOTE_FILE_BROWSER");
            var startupDir = string.Empty;
            if (isTopLevelBrowser)
            {
                startupDir = RemoteFileBrowserFragment.StartupDir ?? string.Empty;
            }
            else
            {
                startupDir = (GridFragment.Parent.Data as Row).GetColumnValue("Path", GridFragment.Parent.DataController.Table.Columns)?.ToString();
            }
            return new List<object>() { startupDir, defaultFilename };
        }

        public string getDynamicImage(int index)
        {
            if (((GetRowData(index) as Row).GetColumnValue("Type", Table.Columns))?.ToString() == "File")
            {
                return "workitems";
            }
            return "adbuiltin";
        }

        public override MetroData GetMetroData(int index)
        {
            var data = base.GetMetroData(index);
            data.Image = getDynamicImage(index);
            return data;
        }

        public override void tapOnDisclosure(int index)
        {
            var row = (GetRowData(index) as Row);
            var type = row.GetColumnValue("Type", Table.Columns)?.ToString();
            var selectedName = row.GetColumnValue("Name", Table.Columns)?.ToString();

            if (type == "File")
            {
                FileInfo info = new FileInfo();
                info.IsDirectory = false;
                info.Name = selectedName;
                info.FullName = row.GetColumnValue("Path", Table.Columns)?.ToString();
                RemoteFileBrowserFragment.OpenSave?.Invoke(info);
            }
            else
            {
                RemoteFileBrowserFragment.ShowRemoteFileBrowser(RemoteFileBrowserFragment.FileBrowserType, RemoteFileBrowserFragment.DefaultFileName, RemoteFileBrowserFragment.StartupDir, RemoteFileBrowserFragment.OpenSave, selectedName);
            }
        }

        public override void homeTouched()
        {
            var parent = RemoteFileBrowserFragment.Parent;
            // Climbs through ParentParent until it reaches the first ancestor that is not a remote
            // browser, so nested levels are never popped one by one.
            while (parent.Screen.ID == "SCREEN_REMOTE_FILE_BROWSER")
            {
                parent = parent.ParentParent;
            }
            GridFragment.MainActivity.PopBackStack(parent.Screen.ID);
        }
    }

}
