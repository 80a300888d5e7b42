/*
 * Modes for a file browser; Save is the first member, value 0, and so it is also the enum's
 * default value.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TelroTor.Adapters;
using TelroTor.Controllers;
using TelroTor.Controls;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Fragments {
	public enum FileBrowserType {
		Save,
		Open,
		Browse,
	}
}
