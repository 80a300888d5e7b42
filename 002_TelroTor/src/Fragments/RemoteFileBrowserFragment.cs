using Android.App;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Fragments
{
    /// <summary>
    /// Adds only a settable StartupDir to FileBrowserFragment. Nothing here reads it.
    /// </summary>
    public class RemoteFileBrowserFragment : FileBrowserFragment
    {
        public string StartupDir { get; set; }
    }
}
