/*
 * Shows a directory listing as a grid for picking, creating and deleting files and folders.
 * loadData and addRow find the current directory the same way: the parent screen's FileInfo when
 * there is one, otherwise FileManager.HomeDirectory. Tapping a directory opens a nested browser
 * with the same mode and callback. Tapping a file passes it to FileBrowserFragment.OpenSave, and
 * in Save mode the user is asked before an existing file is overwritten. Home climbs past the
 * stacked file-browser screens and pops back to the screen that started browsing.
 */
using TelroTor.Details;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelroTor.Controllers
{
    public class FileBrowserDataController : TableDataController
    {
        public override List<string> ColumnHeaders
        {
            get
            {
                return new List<string>() { ResourceManager.GetString(Resource.String.name), ResourceManager.GetString(Resource.String.path), ResourceManager.GetString(Resource.String.type) };
            }
        }

        public override List<int> ColumnWidths
        {
            get
            {
                var files = Rows.Cast<Model.FileInfo>().ToList();
                if (files.Any())
                {
                    // Name and path widths fit their longest values plus one character, and the
                    // type column stays at 10. Rows must be loaded before this is read.
                    return new List<int>() { files.Max(a => a.Name.Length) + 1, files.Max(a => a.FullName.Length) + 1, 10 };
                }
                else
                {
                    return new List<int>() { 30, 50, 10 };
                }
            }
        }

        /// <summary>
        /// These are FileInfo property names, read by reflection. IsDirectory is turned into a
        /// label by FormatColumns.
        /// </summary>
        public override List<string> ColumnNames { get { return new List<string>() { "Name", "FullName", "IsDirectory" }; } }

        public FileBrowserFragment FileBrowserFragment
        {
            get
            {
                // Null when the grid is not a FileBrowserFragment. The members below assume it is
                // one.
                return GridFragment as FileBrowserFragment;
            }
        }

        public override Dictionary<string, Func<dynamic, string>> FormatColumns
        {
            get
            {
                var formats = base.FormatColumns;
                // The value arrives as an object and is unboxed to bool, so it is shown as the
                // directory label or the file label.
                formats.Add("IsDirectory", (object value) => { return (bool)value ? ResourceManager.GetString(Resource.String.directory) : ResourceManager.GetString(Resource.String.file); });
                return formats;
            }
        }

        public override void loadData(Parent parent)
        {
            // A parent without FileInfo data, such as the first browser screen, lists the home
            // directory.
            if (parent == null || !(parent.Data is Model.FileInfo))
            {
                Rows = FileManager.GetChilds(FileManager.HomeDirectory);
            }
            else
            {
                Rows = FileManager.GetChilds((Model.FileInfo)parent.Data);
            }
        }

        public override MetroData GetMetroData(int index)
        {
            Model.FileInfo fileInfo = GetRowData(index) as Model.FileInfo;
            // The image is picked by re-reading the same index in getDynamicImage, so the same row
            // is used for both the menu and the image.
            return new MetroData(fileInfo) { Menu = fileInfo.Name, Image = getDynamicImage(index) };
        }

        public string getDynamicImage(int index)
        {
            Model.FileInfo fileInfo = GetRowData(index) as Model.FileInfo;
            if (fileInfo.IsDirectory)
            {
                return "adbuiltin";
            }
            return "workitems";
        }

        public override bool deleteRow()
        {
            FileManager.DeleteFile(GetRowData(GridFragment.SelectedRow) as Model.FileInfo);
            return true;
        }

        public override bool SaveRow(dynamic data, DetailFragment detailFragment)
        {
            Model.FileInfo fileInfo = data as Model.FileInfo;
            // Rebuilds the full path from the parent directory and the typed name. Example: parent
            // "/docs" and name "new" give "/docs/new".
            fileInfo.FullName = Path.Combine(fileInfo.Parent.FullName, fileInfo.Name);
            // The result of CreateDirectory becomes the save result.
            return FileManager.CreateDirectory(fileInfo, false);
        }

        public override void addRow()
        {
            Model.FileInfo currentDirectory = null;
            // Uses the same rule as loadData, so a new folder is created in the directory
            // currently listed.
            if (GridFragment.Parent == null || !(GridFragment.Parent.Data is Model.FileInfo))
            {
                currentDirectory = FileManager.HomeDirectory;
            }
            else
            {
                currentDirectory = GridFragment.Parent.Data as Model.FileInfo;
            }
            var fileInfo = new Model.FileInfo();
            // The name and path start blank. SaveRow fills in FullName once a name has been
            // entered.
            fileInfo.Name = string.Empty;
            fileInfo.IsDirectory = true;
            fileInfo.FullName = string.Empty;
            fileInfo.Parent = currentDirectory;
            DirectoryDetailFragment detailFragment = new DirectoryDetailFragment();
            // CallingFragment links the detail screen back to this browser. Its data is loaded
            // before the screen is pushed.
            detailFragment.CallingFragment = FileBrowserFragment;
            detailFragment.LoadData(fileInfo);
            FileBrowserFragment.MainActivity.PushFragment(detailFragment, this.FileBrowserFragment, true);
        }

        public override bool SearchCondition(dynamic data, string searchText)
        {
            var fileInfo = data as Model.FileInfo;
            // A row matches if either its name or its full path contains the text, ignoring case.
            return fileInfo.Name.Contains(searchText, StringComparison.OrdinalIgnoreCase) || fileInfo.FullName.Contains(searchText, StringComparison.OrdinalIgnoreCase);
        }


        public override void tapOnDisclosure(int index)
        {
            Model.FileInfo fileInfo = GetRowData(index) as Model.FileInfo;
            if (fileInfo.IsDirectory)
            {
                // Opens a nested browser with the same mode, default file name and callback,
                // passing the directory's name. The return means a directory is never passed to
                // OpenSave.
                FileBrowserFragment.ShowFileBrowser(FileBrowserFragment.FileBrowserType, FileBrowserFragment.DefaultFileName, FileBrowserFragment.OpenSave, fileInfo.Name);
                return;
            }

            // Without a callback, tapping a file does nothing.
            if (FileBrowserFragment.OpenSave != null)
            {
                if (FileBrowserFragment.FileBrowserType == FileBrowserType.Save)
                {
                    Save(fileInfo);
                }
                else
                {
                    FileBrowserFragment.OpenSave(fileInfo);
                }
            }
        }

        public void Save(Model.FileInfo fileInfo)
        {
            // For an existing file, the callback runs only if the user confirms the overwrite.
            // Cancel leaves everything unchanged.
            if (FileManager.FileExists(fileInfo))
            {
                MessageHelper.ConfirmMessage(FileBrowserFragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), ResourceManager.GetString(Resource.String.fileAlreadyExistsOverwrite), ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), () => { FileBrowserFragment.OpenSave(fileInfo); });
            }
            else
            {
                FileBrowserFragment.OpenSave(fileInfo);
            }
        }

        public override void homeTouched()
        {
            var parent = FileBrowserFragment.Parent;
            // Skips every consecutive file-browser ancestor. Example: Settings → Browser → Browser
            // pops back to the Settings screen ID. A non-browser ancestor must exist, or parent
            // becomes null and the loop throws NullReferenceException.
            while (parent.Screen.ID == "SCREEN_FILE_BROWSER")
            {
                parent = parent.ParentParent;
            }
            GridFragment.MainActivity.PopBackStack(parent.Screen.ID);
        }
    }
}
