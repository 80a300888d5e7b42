using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

using Xamarin.InAppBilling;
using Android.Content;
using Android.Widget;
using Android.Util;

namespace AccessProg {
	/// <summary>
	/// Registers this subclass as the launcher entry; all screen behaviour is inherited from
	/// TelroTor.MainActivity.
	/// </summary>
	[Activity(Label = "AccessProg", MainLauncher = true, Icon = "@mipmap/ic_launcher")]
	public class MainActivity : TelroTor.MainActivity {
		/// <summary>
		/// Parameterless constructor lets Android instantiate the activity.
		/// </summary>
		public MainActivity() : base() {}
	}
}
