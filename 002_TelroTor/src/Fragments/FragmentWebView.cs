/*
 * Shows the URL given to the constructor in a WebView with JavaScript and zoom enabled, under a
 * fixed header title.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;
using Android.Webkit;

namespace TelroTor.Fragments
{
       public class FragmentWebView : BaseFragment
    {
        string url;
        string title;
        WebView webView;

        public FragmentWebView(string title, string url)
        {
            ViewId = Resource.Layout.FragmentWebView;
            this.title = title;
            this.url = url;
        }

        public override void FindChildViews(View view)
        {
            base.FindChildViews(view);
            webView = view.FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            // Together with UseWideViewPort this lays the page out at full width, zoomed out to
            // fit the screen.
            webView.Settings.LoadWithOverviewMode = true;
            webView.Settings.UseWideViewPort = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = false;

            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetSupportZoom(true);
        }

        public override void AfterCreateView(View view)
        {
            base.AfterCreateView(view);
            // The settings are already applied by FindChildViews. This runs on every view
            // creation, so a recreated view loads the page again.
            webView.LoadUrl(url);
        }
        
        public override void SetTitle()
        {
            // Uses the fixed title and skips the base version, which needs a Screen.
            MainActivity.SetHeader(title);
        }
    }
}
