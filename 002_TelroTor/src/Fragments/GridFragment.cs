/*
 * Hosts a data screen's rows in an adapter chosen by the screen, either a grid or a horizontally
 * scrolling list, with a search box, a table picker and navigation to detail, row-detail,
 * preferences and query screens. The adapter type comes from Screen.RowView. It is kept across
 * back navigation, and ChangeRowView can swap it for Screen.AlternateRowView. Rows load through
 * DataController. The DataRefresh flag marks rows still to be fetched, so InitState always loads
 * and RestoreState reloads only when no AfterLoad has cleared the flag. Search text and the chosen
 * table live on DataController, which lets a recreated view restore them.
 */
using System;
using System.Linq;
using System.Text;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using TelroTor.Adapters;
using TelroTor.Controls;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Fragments {
    public class GridFragment : BaseFragment {

        SearchView searchView;
        LinearLayout searchViewBar;
        Spinner tableSpinner;
        GridView gridView;
        HorizontalScrollView listViewScroller;

        public GridFragment() {
            ViewId = Resource.Layout.FragmentGridList;
        }
        #region properties
        public RowViewAdapter RowView {
            get;
            set;
        }
        #endregion properties

        public override void BeforeCreateView() {
            base.BeforeCreateView();

            // A fragment returning from the back stack keeps its current adapter, including one
            // swapped by ChangeRowView. Only a fresh view creates one from Screen.RowView, passing
            // this fragment to its constructor.
            if (!PoppedBack) {
                RowView = (RowViewAdapter)Activator.CreateInstance(Screen.RowView, this);
            }
        }
        public override void FindChildViews(View view) {
            base.FindChildViews(view);
            gridView = view.FindViewById<GridView>(Resource.Id.gridMetro);
            listViewScroller = view.FindViewById<HorizontalScrollView>(Resource.Id.listViewScrollView);
        }
        public override void AfterCreateView(View view) {
            base.AfterCreateView(view);

            SetupTableSpinner(view);
            SetupSearchView(view);

            ShowGridOrList();
        }

        /// <summary>
        /// Shows the container that matches the adapter type: a MetroAdapter uses gridView and the
        /// list adapter uses listViewScroller. Any other adapter type leaves both as the layout
        /// defines them. Either view may be missing from the layout, hence the null checks.
        /// </summary>
        private void ShowGridOrList() {
            if (RowView is MetroAdapter) {
                if (listViewScroller != null) {
                    listViewScroller.Visibility = ViewStates.Gone;
                }
                if (gridView != null) {
                    gridView.Visibility = ViewStates.Visible;
                }
            }
            if (RowView is TelroTor.Adapters.ListAdapter) {
                if (listViewScroller != null) {
                    listViewScroller.Visibility = ViewStates.Visible;
                }
                if (gridView != null) {
                    gridView.Visibility = ViewStates.Gone;
                }
            }
        }

        public override void InitState(View view) {
            base.InitState(view);
            CreateGrid(view);
            RefreshView();
        }

        /// <summary>
        /// Back navigation binds the adapter to the new view. It reuses the loaded rows unless
        /// DataRefresh is still set, then reopens the search box with the stored query so the box
        /// matches the filter DataController holds.
        /// </summary>
        public override void RestoreState(View view) {
            base.RestoreState(view);
            CreateGrid(view);
            if(DataRefresh) {
                LocalLoadData();
            } else {
                RefreshGrid();
            }
            if(DataController.SearchActive) {
                searchView.Iconified = false;
                searchView.SetQuery(DataController.SearchText, false);
            }
        }

        public void CreateGrid(View view) {
            RowView.InitView(view);
        }

        #region LoadData
        public virtual void LoadData() {
            DataController.loadData(Parent);
        }

        public void RefreshView() {
            DataRefresh = true;
            LocalLoadData();
        }

        /// <summary>
        /// Does nothing unless DataRefresh is set. For a non-bridge screen the cast gives null, so
        /// AfterLoad runs at once. A BridgeScreenData with a non-blank BridgeMethod skips it, which
        /// leaves the grid refresh and the clearing of DataRefresh to a later AfterLoad call.
        /// </summary>
        public void LocalLoadData() {
            if (DataRefresh) {
                LoadData();
                if (string.IsNullOrWhiteSpace(((Screen as BridgeScreenData)?.BridgeMethod))) {
                    AfterLoad();
                }
            }
        }

        /// <summary>
        /// Clearing DataRefresh here is what lets RestoreState reuse the rows instead of loading
        /// again.
        /// </summary>
        public void AfterLoad() {
            RefreshGrid();
            DataRefresh = false;
        }

        #endregion LoadData

        #region refreshList

        public void RefreshGrid() {
            RowView.RefreshView();
        }

        #endregion refreshList

        #region search stuff

        /// <summary>
        /// Handlers come off the previous SearchView before the field is reassigned. Without this,
        /// every recreation would leave an old view still calling Search.
        /// </summary>
        private void SetupSearchView(View v) {
            if (searchView != null) {
                searchView.QueryTextChange -= SearchView_QueryTextChange;
                searchView.QueryTextSubmit -= SearchView_QueryTextSubmit;
            }
            searchView = v.FindViewById<SearchView>(Resource.Id.searchView);
            searchViewBar = v.FindViewById<LinearLayout>(Resource.Id.searchViewBar);
            if (searchView == null)
                return;
            searchView.QueryTextChange += SearchView_QueryTextChange;
            searchView.QueryTextSubmit += SearchView_QueryTextSubmit;

            // SetQuery with submit false fills the box without raising a submit.
            if (PoppedBack && !string.IsNullOrWhiteSpace(DataController.SearchText)) {
                searchView.Iconified = false;
                searchView.SetQuery(DataController.SearchText, false);
            }

            // The remaining steps tint parts of the platform SearchView, found by their android:id
            // names. Each lookup may return no view, so every step is null-checked.
            int search_button_id = Resources.GetIdentifier("android:id/search_button", null, null);
            ImageView search_button = searchView.FindViewById<ImageView>(search_button_id);
            Drawable search_drawable = null;
            if (search_button != null) {
                // Mutate gives this drawable its own state, so the later filter and bounds change
                // only the copy used in the hint.
                search_drawable = search_button.Drawable.Mutate();
                search_button.SetColorFilter(Color.White);
            }

            int search_mag_icon = Resources.GetIdentifier("android:id/search_mag_icon", null, null);
            ImageView iconView = searchView.FindViewById<ImageView>(search_mag_icon);
            if (iconView != null)
                iconView.SetColorFilter(Color.White);

            int close_button_id = Resources.GetIdentifier("android:id/search_close_btn", null, null);
            ImageView close = searchView.FindViewById<ImageView>(close_button_id);
            if (close != null) {
                close.SetColorFilter(Color.White);
            }
            int search_plate = Resources.GetIdentifier("android:id/search_plate", null, null);
            View plate = searchView.FindViewById<View>(search_plate);
            if (plate != null) {
                plate.SetBackgroundColor(Color.Transparent);
            }

            int search_src_text = Resources.GetIdentifier("android:id/search_src_text", null, null);
            AutoCompleteTextView searchTextView = searchView.FindViewById<AutoCompleteTextView>(search_src_text);
            if (searchTextView != null && search_drawable != null) {
                searchTextView.SetTextColor(Color.White);
                searchTextView.SetHintTextColor(Color.White);
                // The hint is three spaces followed by the localized search text. The span over
                // index 1 replaces the middle space with the icon, leaving a space on each side.
                // The icon is 1.25 times the text size, so 40px text gives a 50px square.
                var ssb = new SpannableStringBuilder("   ");
                ssb.Append(ResourceManager.GetString(Resource.String.search));
                search_drawable.SetColorFilter(new LightingColorFilter(Color.White,Color.White));
                int iconSize = Convert.ToInt32(searchTextView.TextSize * 1.25);
                search_drawable.SetBounds(0, 0, iconSize, iconSize);
                ssb.SetSpan(new ImageSpan(search_drawable), 1, 2, SpanTypes.ExclusiveExclusive);
                searchTextView.HintFormatted = ssb;
            }
        }

        /// <summary>
        /// Submit searches with the full query, and Search ignores it when that text was already
        /// searched while typing. Errors are reported rather than escaping the event.
        /// </summary>
        private void SearchView_QueryTextSubmit(object sender, SearchView.QueryTextSubmitEventArgs e) {
            try {
                Search(searchView.Query);

                searchView.ClearFocus();
            } catch (Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        private void SearchView_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e) {
            try {
                // Emptying the box clears a stored search only when one exists. The event stays
                // unhandled so SearchView applies its own behaviour, and the hint colour is set
                // back to white.
                if (string.IsNullOrWhiteSpace(e.NewText)) {
                    if (!string.IsNullOrWhiteSpace(DataController.SearchText))
                        ClearSearch();
                    e.Handled = false;
                    int search_src_text = Resources.GetIdentifier("android:id/search_src_text", null, null);
                    AutoCompleteTextView searchTextView = searchView.FindViewById<AutoCompleteTextView>(search_src_text);
                    if (searchTextView != null) {
                        searchTextView.SetHintTextColor(Color.White);
                    }
                } else {
                    // Non-empty text searches on each change, so typing "ab" searches "a" and then
                    // "ab".
                    Search(e.NewText);
                    e.Handled = true;
                }
            } catch (Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Skipped when the text equals DataController.SearchText, so repeated events with the same
        /// text cause no new search.
        /// </summary>
        private void Search(string searchText) {
            if (searchText != DataController.SearchText) {
                DataController.Search(searchText);
            }
        }

        private void ClearSearch() {
            if (DataController.SearchActive) {
                DataController.ClearSearch();
                RefreshGrid();
            }
        }

        #endregion search stuff

        #region show details

        /// <summary>
        /// The detail type comes from the screen and needs a parameterless constructor. Data is
        /// loaded before the push, and CallingFragment lets the detail reach back to this grid.
        /// </summary>
        public void ShowDetail(object data) {
            DetailFragment fragment = (DetailFragment)Activator.CreateInstance(Screen.DetailFragment);

            fragment.LoadData(data);

            fragment.CallingFragment = this;

            MainActivity.PushFragment(fragment, this);
        }

        public void ShowPreferences() {
            Details.PreferencesDetailFragment fragment = new Details.PreferencesDetailFragment();

            fragment.CallingFragment = this;

            // The JSON round trip gives the preferences detail its own Preferences object,
            // separate from the application's instance.
            fragment.LoadData(Newtonsoft.Json.JsonConvert.DeserializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(TelroTorApplication.CurrentApplication.Preferences), typeof(Preferences)));

            MainActivity.PushFragment(fragment, this);
        }

        public void ShowQueryStudio() {
            Parent parent = createParent();
            BaseFragment fragment = New("SCREEN_QUERY_STUDIO",parent);

            MainActivity.PushFragment(fragment, this);
        }

        #endregion show details

        /// <summary>
        /// Toggles by exact type match: Screen.RowView becomes Screen.AlternateRowView, and
        /// anything else goes back to Screen.RowView. The old adapter is cleared first, the
        /// matching container is shown before binding, and data is then reloaded.
        /// </summary>
        public void ChangeRowView() {
            RowView.ClearAdapter();
            if (RowView.GetType() == Screen.RowView) {
                RowView = (RowViewAdapter)Activator.CreateInstance(Screen.AlternateRowView, this);
            } else {
                RowView = (RowViewAdapter)Activator.CreateInstance(Screen.RowView, this);
            }
            ShowGridOrList();
            CreateGrid(View);
            RefreshView();
        }

        /// <summary>
        /// When an earlier spinner was visible, its handler is detached and the index of the
        /// current table is kept, so the new picker opens on the same table. Otherwise the picker
        /// starts at 0.
        /// </summary>
        private void SetupTableSpinner(View view) {
            int selected = 0;
            if (tableSpinner != null && tableSpinner.Visibility == ViewStates.Visible) {
                tableSpinner.ItemSelected -= TableSpinner_ItemSelected;
                selected = DataController.MatrixResponse.Tables.IndexOf(DataController.Table);
            }
            tableSpinner = view.FindViewById<Spinner>(Resource.Id.SpinnerTable);
            if (tableSpinner != null) {
                // The picker appears only for more than one table, labelled T1 to Tn; three tables
                // give T1, T2 and T3.
                if (DataController?.MatrixResponse != null && DataController.MatrixResponse.Tables?.Count > 1) {
                    tableSpinner.Visibility = ViewStates.Visible;
                    var strings = Enumerable.Range(1, DataController.MatrixResponse.Tables.Count).Select(a => "T" + a).ToArray();
                    Android.Widget.ArrayAdapter<String> adapter = new ArrayAdapter<String>(MainActivity, Android.Resource.Layout.SimpleSpinnerItem, strings);
                    tableSpinner.Adapter = adapter;
                    // The handler is attached before SetSelection, so the selection can raise it.
                    // The handler ignores an unchanged table.
                    tableSpinner.ItemSelected += TableSpinner_ItemSelected;
                    tableSpinner.SetSelection(selected);
                } else {
                    tableSpinner.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Child 0 is the view showing the chosen item, and its text is turned white. Choosing a
        /// different table replaces DataController.Rows with that table's rows. It also resets
        /// SelectedRow to -1, so no index from the old table stays selected.
        /// </summary>
        private void TableSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e) {
            try {
                TextView tv = e.Parent.GetChildAt(0) as TextView;
                if (tv != null) {
                    tv.SetTextColor(Color.White);
                    if(DataController.Table != DataController.MatrixResponse.Tables[e.Position]) {
                        DataController.Table = DataController.MatrixResponse.Tables[e.Position];
                        DataController.Rows = DataController.Table.Rows;
                        SelectedRow = -1;
                        RefreshGrid();
                    }
                }
            } catch (Exception ex) {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// RowDetailFragment reads the row through CallingFragment.SelectedRow, so nothing is
        /// passed here.
        /// </summary>
        public void ShowRowDetail() {
            RowDetailFragment fragment = new RowDetailFragment();
            fragment.CallingFragment = this;
            MainActivity.PushFragment(fragment, this);
        }

        public override void SetTitle() {
            base.SetTitle();
            // A null DataController or Table makes the comparison false and clears the text.
            // Otherwise page 2 of 5 shows "2/5".
            if (DataController?.Table?.TotalPages > 1) {
                MainActivity.SetPagerText(DataController.Table.CurrentPage + "/" + DataController.Table.TotalPages);
            } else {
                MainActivity.SetPagerText(string.Empty);
            }
        }

        /// <summary>
        /// Mutate keeps the spinner's white filter off any shared background. The adapter's theme
        /// is reapplied only when refresh is true.
        /// </summary>
        public override void ApplyTheme(View view, bool refresh) {
            base.ApplyTheme(view, refresh);
            if(searchView != null) {
                searchView.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
                searchViewBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
            }
            if(tableSpinner != null) {
                tableSpinner.Background.Mutate().SetColorFilter(Color.White, PorterDuff.Mode.SrcAtop);
            }
            if (refresh) {
                RowView.ApplyTheme();
            }
        }
    }
}
