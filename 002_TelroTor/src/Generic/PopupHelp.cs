/*
 * Help menu whose two entries each open a page in a FragmentWebView, pushed through the main
 * activity over the current fragment.
 */
using System;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;
using Android.Webkit;
using TelroTor.Fragments;
using Android.Content;
using Android.Net;

namespace TelroTor.Generic
{
	public class PopupHelp : PopupMenu
	{
		public PopupHelp (BaseFragment fragment) : base(fragment)
		{
			Add (ResourceManager.GetString (Resource.String.quickStart), "newitem",
				popupitem => {
					OpenWebView ("http://vendor.example/main/Products/App/QuickStart.aspx", "Quick Start");
				});
			Add (ResourceManager.GetString (Resource.String.userGuide), "newitem",
				popupitem => {
					OpenWebView ("https://docs.google.com/viewer?url=http://vendor.example/main/Products/App/Downloads/latest/App%20User%20Guide.pdf", "User Guide");
				});
		}

		/// <summary>
		/// Both entries use the tag "newitem", so only the URL and title passed here tell the pages
		/// apart.
		/// </summary>
		private void OpenWebView (string url, string title)
		{
			var webView = new FragmentWebView (title, url);
			Fragment.MainActivity.PushFragment (webView, Fragment, false);
		}
	}
}
