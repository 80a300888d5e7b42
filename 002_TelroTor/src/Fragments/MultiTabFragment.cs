/*
 * Hosts a strip of tab headers above a content area, where each tab pairs a header view with a
 * TabViewController whose view is shown while that tab is active. TabPages holds every page, keyed
 * by a new GUID per tab. It lives on the fragment, so pages outlast the view: coming back detaches
 * their views from the old layouts, and RestoreState adds them to the new ones. AddTab builds the
 * header, creates the controller from ContentType, shows it and resizes every header to share the
 * screen width. The generic subclass supplies ContentType from its type argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;
using Orientation = Android.Widget.Orientation;
using System.Threading.Tasks;

namespace TelroTor.Fragments {
    /// <summary>
    /// The new() constraint on T guarantees the parameterless constructor that AddTab's Activator
    /// call needs.
    /// </summary>
    public class MultiTabFragment<T> : MultiTabFragment where T : Views.TabViewController, new() {

        public MultiTabFragment() : base() {

        }
        public override Type ContentType {
            get {
                return typeof(T);
            }
        }
    }
    public class MultiTabFragment : BaseFragment {
        ImageView ivAddTab;
        LinearLayout tabBar;
        LinearLayout tabContent;
        RelativeLayout topBar;

        HorizontalScrollView tabScrollBar;

        /// <summary>
        /// TabPages is created once per fragment, not per view, so open tabs survive view
        /// recreation.
        /// </summary>
        public MultiTabFragment() {
            ViewId = Resource.Layout.FragmentMultiTab;
            ShowNavBar = false;
            SoftInputMode = SoftInput.AdjustPan;
            TabPages = new Instruments.OrderedDictionary<string, TabPage>();
        }

        #region properties

        public string Title { get; set; }
        public Instruments.OrderedDictionary<string, TabPage> TabPages { get; private set; }

        #endregion properties

        public override void BeforeCreateView() {
            base.BeforeCreateView();
            // Detaches headers and contents from the layouts these fields still reference, since
            // an Android view that has a parent cannot be added to another. RestoreState re-adds
            // them.
            if (PoppedBack) {
                tabContent.RemoveAllViews();
                tabBar.RemoveAllViews();
            }
        }

        public override void FindChildViews(View view) {
            base.FindChildViews(view);
            tabScrollBar = view.FindViewById<HorizontalScrollView>(Resource.Id.tabScrollBar);
            ivAddTab = view.FindViewById<ImageView>(Resource.Id.addTab);
            ivAddTab.SetColorFilter(Color.White);
            tabBar = view.FindViewById<LinearLayout>(Resource.Id.tabBar);
            tabContent = view.FindViewById<LinearLayout>(Resource.Id.tabContent);
            topBar = view.FindViewById<RelativeLayout>(Resource.Id.topBar);
            ivAddTab.Clickable = true;
            ivAddTab.Click += IvAddTab_Click;
        }

        private void IvAddTab_Click(object sender, EventArgs e) {
            try {
                AddTab();
            } catch(Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        public virtual Type ContentType { get; }

        public string ActiveTabKey { get; set; }

        /// <summary>
        /// Null until a tab has been shown.
        /// </summary>
        public TabPage ActiveTab {
            get {
                if (!string.IsNullOrWhiteSpace(ActiveTabKey)) {
                    return TabPages[ActiveTabKey];
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// The title falls back from the argument to Title, then to the screen title. Each header
        /// is a 100x30dp horizontal layout. Only tabs added while another exists get a close icon,
        /// so the first tab can never be closed and closing always leaves at least one page.
        /// </summary>
        public Views.TabViewController AddTab(string title=null) {
            title = title ?? Title ?? Screen?.Title;
            TabPage tabpage = new TabPage();
            tabpage.Key = Guid.NewGuid().ToString();

            TabPages.Add(tabpage.Key, tabpage);

            LinearLayout ll = new LinearLayout(MainActivity);
            int size = ResourceManager.dpToPx(30);
            ll.LayoutParameters = new LinearLayout.LayoutParams(ResourceManager.dpToPx(100), size);
            ll.Orientation = Orientation.Horizontal;

            if (TabPages.Count > 1) {
                ImageView iv = new ImageView(MainActivity);
                int closeSize = ResourceManager.dpToPx(17);
                LinearLayout.LayoutParams ivlp = new LinearLayout.LayoutParams(closeSize, closeSize);
                ivlp.Gravity = GravityFlags.CenterVertical;
                ivlp.LeftMargin= ResourceManager.dpToPx(3);
                iv.LayoutParameters = ivlp;
                iv.SetImageResource(Resource.Drawable.delete);
                iv.Tag = tabpage.Key;
                iv.Clickable = true;
                iv.Click += IvCloseTab_Click;
                iv.SetColorFilter(Color.White);
                ll.AddView(iv);
            }

            TextView tv = new TextView(MainActivity);
            LinearLayout.LayoutParams lpTv = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent);
            lpTv.Weight = 1;
            lpTv.LeftMargin = ResourceManager.dpToPx(5);
            lpTv.Gravity = GravityFlags.CenterVertical;
            tv.SetTextColor(Color.White);
            tv.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            tv.Text = title;
            tv.Gravity = GravityFlags.CenterHorizontal;

            tv.LayoutParameters = lpTv;
            // This tag lets TabPage.Title find the text view later through FindViewWithTag.
            tv.Tag = tabpage.KeyTitle;
            tv.TransformationMethod = new SingleLineTransformationMethod();
            tv.SetHorizontallyScrolling(true);
            tv.Ellipsize = TextUtils.TruncateAt.End;
            ll.AddView(tv);
            ll.Tag = tabpage.Key;
            ll.Clickable = true;
            ll.Click += Tab_Click;

            tabBar.AddView(ll);
            tabpage.Tab = ll;

            // The controller is linked to this fragment before inflation, and the page is complete
            // before ShowTab makes it active.
            Views.TabViewController tabViewController = Activator.CreateInstance(ContentType) as Views.TabViewController;
            tabViewController.MultiTabFragment = this;
            tabViewController.InflateView(tabContent);
            DetectTouchAndDismissKeyboard(tabViewController.View);

            tabpage.TabViewController = tabViewController;
            ShowTab(tabpage.Key);
            tabViewController.View.Tag = tabpage.Key;
            ResetTabWidths();
            ScrollToLastTab();
            return tabViewController;
        }

        /// <summary>
        /// Captures the last page now but scrolls from a task that posts back to the UI thread.
        /// Tab.Left is therefore read only after the current UI-thread work has run.
        /// </summary>
        private void ScrollToLastTab() {
            var tabPage= TabPages.Last();
            Task.Factory.StartNew(() => {
                MainActivity.RunOnUiThread(() => {
                    tabScrollBar.ScrollTo(tabPage.Value.Tab.Left, 0);
                });
            });
        }

        /// <summary>
        /// Sets the scroll bar to the screen width minus 34dp and gives every header an equal
        /// share, but at least 100dp. On a 1080px screen at 3x density the bar is 978px: three tabs
        /// get 326px each, while four tabs' 244px is raised to 300px and the bar scrolls.
        /// </summary>
        private void ResetTabWidths() {
            int minSize = ResourceManager.dpToPx(100);
            
            int newSize = ResourceManager.GetScreenSize().WidthPixels - ResourceManager.dpToPx(34); 
            tabScrollBar.LayoutParameters.Width = newSize;
            int perWidth = newSize / TabPages.Count();
            perWidth += newSize % TabPages.Count() / TabPages.Count();
            if (perWidth < minSize)
                perWidth = minSize;
            foreach(var tab in TabPages) {
                tab.Value.Tab.LayoutParameters.Width = perWidth;
            }
        }

        private void Tab_Click(object sender, EventArgs e) {
            try {
                LinearLayout l = sender as LinearLayout;
                ShowTab(l.Tag.ToString());
            } catch(Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// The close icon's tag holds its page key. Both views come off before the page is removed,
        /// then the last remaining page is shown. If the closed page was active, ShowTab's
        /// ContainsKey check stops it from being removed twice.
        /// </summary>
        private void IvCloseTab_Click(object sender, EventArgs e) {

            try {
                string tag = (sender as ImageView).Tag.ToString();

                tabContent.RemoveView(TabPages[tag].TabViewController.View);
                tabBar.RemoveView(TabPages[tag].Tab);
                TabPages.Remove(tag);
                ShowTab(TabPages.Last().Key);

                ResetTabWidths();
                ScrollToLastTab();
            } catch(Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Reselecting the active tab does nothing unless force is set. The previous page's view is
        /// swapped out and its header darkened, then the new page's view is added and its header
        /// gets the full tint.
        /// </summary>
        public void ShowTab(string tag, bool force = false) {
            if(ActiveTabKey == tag && !force) {
                return;
            }
            if (!string.IsNullOrWhiteSpace(ActiveTabKey) && TabPages.ContainsKey(ActiveTabKey)) {
                tabContent.RemoveView(TabPages[ActiveTabKey].TabViewController.View);
                ActiveTab.Tab.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor.Darker());
            }
            tabContent.AddView(TabPages[tag].TabViewController.View);
            ActiveTabKey = tag;
            ActiveTab.Tab.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
        }

        public override void ApplyTheme(View view, bool refresh) {
            base.ApplyTheme(view, refresh);
            topBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
        }

        /// <summary>
        /// Re-adds every header in TabPages order but only the active page's content, which matches
        /// what ShowTab leaves showing.
        /// </summary>
        public override void RestoreState(View view) {
            base.RestoreState(view);
            foreach (var page in TabPages) {
                tabBar.AddView(page.Value.Tab);
            }
            tabContent.AddView(ActiveTab.TabViewController.View);
            ResetTabWidths();
            MainActivity.ShowHideNavBar(ShowNavBar);
        }
    }


    /// <summary>
    /// Title reads and writes the header's text view, found by the KeyTitle tag set in AddTab, so
    /// it works only after Tab is assigned.
    /// </summary>
    public class TabPage {
        public string KeyTitle { get { return Key + "- title"; } }
        public string Key { get; set; }
        TextView TextViewTitle {
            get {
                return Tab.FindViewWithTag(TelroTor.Instruments.Conversion.ConvertToJavaString(KeyTitle)) as TextView;
            }
        }
        public Views.TabViewController TabViewController { get; set; }
        public LinearLayout Tab { get; set; }
        public string Title { get { return TextViewTitle.Text; } set { TextViewTitle.Text = value; } }
    }
}
