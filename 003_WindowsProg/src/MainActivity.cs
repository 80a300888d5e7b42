using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TelroTor;

namespace WindowsProg
{
    /// <summary>
    /// Launcher entry point with name and icon only; all behaviour is inherited from
    /// TelroTor.MainActivity.
    /// </summary>
    [Activity(Label = "WindowsProg", MainLauncher = true, Icon = "@mipmap/ic_launcher")]
    public class MainActivity : TelroTor.MainActivity
    {
    }
}
