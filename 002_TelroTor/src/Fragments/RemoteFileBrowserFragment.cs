using Android.App;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Fragments
{
    /// <summary>
    /// Adds the StartupDir that RemoteFileBrowserDataController reads to FileBrowserFragment.
    /// </summary>
    public class RemoteFileBrowserFragment : FileBrowserFragment
    {
        public string StartupDir { get; set; }
    }
}
