/*
 * Base class for a tab's content; it inflates the tab's layout once per instance and caches it.
 * ViewId and MultiTabFragment must be set before InflateView is called. Subclasses override
 * FindChildViews and ApplyTheme, which run in that order only on the first inflation.
 */
using Android.Graphics;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Text;
using Android.Support.V4.Widget;
using Java.Lang;
using TelroTor.Instruments;
using TelroTor.Model;
using Java.Util;
using Newtonsoft.Json;
using TelroTor.Bridge;
using Android.Content.Res;
using Android.Graphics.Drawables;
using TelroTor.Fragments;

namespace TelroTor.Views
{
    public class TabViewController
    {
        private View view;

        public TabViewController()
        {
        }

        public MultiTabFragment MultiTabFragment { get; set; }

        public int ViewId { get; set; }

        public View View 
        {
            get
            {
                return view;
            }
        }

        public View InflateView(ViewGroup viewgroup)
        {
            // Later calls return the cached view and ignore the viewgroup argument.
            if (view == null)
            {
                var layoutInflater = MultiTabFragment.MainActivity.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
                // Passing false uses the parent only for layout parameters; the caller is
                // responsible for adding the view.
                this.view = layoutInflater.Inflate(this.ViewId, viewgroup, false);
                this.FindChildViews(view);
                this.ApplyTheme();
            }

            return this.view;
        }

        public virtual void FindChildViews(View view)
        {
        }

        public virtual void ApplyTheme()
        {
        }
    }
}
