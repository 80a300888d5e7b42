/*
 * Browses files in a grid, and FileBrowserType picks between plain browsing and saving. In Save
 * mode the file name bar is shown, prefilled with DefaultFileName. The Save button then builds a
 * FileInfo in the current directory (Parent.Data, or the home directory) and passes it to
 * FileBrowserDataController.Save. FileBrowserType must be set before the view is created, which
 * ShowFileBrowser does before pushing the fragment.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using TelroTor.Controllers;
using TelroTor.Instruments;
using System.IO;
using TelroTor.Model;

namespace TelroTor.Fragments
{
    public class FileBrowserFragment : GridFragment
    {
        public FileBrowserType FileBrowserType {get;set;}
        public Action<TelroTor.Model.FileInfo> OpenSave {get;set;}
        public string DefaultFileName {get;set;}
        private EditText fileName;
        private Button buttonSave;

        public FileBrowserFragment()
        {
            ViewId = Resource.Layout.FragmentFileBrowser;
            this.FileBrowserType = FileBrowserType.Browse;
        }

        public override void FindChildViews(View view)
        {
            base.FindChildViews(view);
            var fileBar = view.FindViewById<LinearLayout>(Resource.Id.fileBar);
            // Outside Save mode the bar is hidden and fileName and buttonSave stay null;
            // ApplyTheme checks both for null.
            if(this.FileBrowserType != FileBrowserType.Save)
            {
                fileBar.Visibility = ViewStates.Gone;
                return;
            }
            buttonSave = view.FindViewById<Button>(Resource.Id.buttonSave);
            buttonSave.Click+=new EventHandler(ButtonSave_Click);
            fileName = view.FindViewById<EditText>(Resource.Id.EditTextFile);
            fileName.Text = DefaultFileName;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                if(string.IsNullOrWhiteSpace(fileName.Text))
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidFileName), false);
                    return;
                }
                // Rejects any character the platform disallows in file names; for example "a/b" is
                // refused because '/' is invalid.
                var invalidChars = System.IO.Path.GetInvalidFileNameChars();
                if(fileName.Text.ToCharArray().Any(a => invalidChars.Any(b => b == a)))
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidFileName), false);
                    return;
                }

                // The directory is the row the previous level had selected; without one the home
                // directory is used.
                var currentDirectory = Parent.Data as Model.FileInfo;
                if(currentDirectory == null)
                {
                    currentDirectory = FileManager.HomeDirectory;
                }
                var fileInfo = new Model.FileInfo();
                fileInfo.Name = fileName.Text;
                fileInfo.FullName = Path.Combine(currentDirectory.FullName, fileName.Text);
                fileInfo.IsDirectory = false;
                fileInfo.Parent = currentDirectory;

                (DataController as FileBrowserDataController).Save(fileInfo);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        public override void ApplyTheme(View view, bool refresh)
        {
            base.ApplyTheme(view, refresh);
            if(buttonSave != null)
            {
                buttonSave.ApplyTheme(MainActivity);
            }
            if(fileName != null)
            {
                fileName.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, Android.Graphics.PorterDuff.Mode.SrcAtop);
            }
        }
    }
}
