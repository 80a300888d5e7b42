/*
 * Shows the grid's selected row as one label-and-value line per visible column, as a dialog when
 * there is one and as a full screen otherwise. Values come from the calling fragment's
 * DataController, through its SelectedRow and the current table's columns. The content is built
 * while child views are found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Telecom;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Fragments {
    public class RowDetailFragment : DetailFragment {

        public RowDetailFragment() {
            ViewId = Resource.Layout.FragmentRowDetail;
            Cancelable = true;
            DismissOnTouchOutside = true;
            BindInfos = new Dictionary<string, int>();
        }

        /// <summary>
        /// The title defaults to the localized detail text. For a bridge screen with key fields, it
        /// becomes the selected row's value in the first key field, falling back when that value is
        /// null.
        /// </summary>
        public override void SetTitle() {
            string title = ResourceManager.GetString(Resource.String.detail);
            if (CallingFragment.Screen is Model.BridgeScreenData screenData && screenData.KeyFields?.Length > 0) {
                title = CallingFragment.DataController.GetColumnValueInScreen(screenData.ID, screenData.KeyFields.First(), Parent)?.ToString() ?? title;
            }
            if (Dialog != null) {
                Dialog.SetTitle(title);
            } else {
                MainActivity.SetHeader(title);
                MainActivity.SetPagerText(string.Empty);
            }
        }

        public override void FindChildViews(View view) {
            base.FindChildViews(view);
            LinearLayout layoutContent = view.FindViewById<LinearLayout>(Resource.Id.layoutContent);
            LoadContent(layoutContent);
        }
        /// <summary>
        /// Widths are measured with a Paint that copies a plain TextView's typeface and size, so
        /// they match the views built here. Label width is the widest header plus "MM", taken over
        /// all columns, skipped ones included.
        /// </summary>
        private void LoadContent(LinearLayout layout) {
            OrderedDictionary<string, object> data = ((Model.Row)CallingFragment.DataController.GetRowData(CallingFragment.SelectedRow)).ToDictionary(CallingFragment.DataController.Table.Columns);
            Android.Util.DisplayMetrics screenSize = ResourceManager.GetScreenSize();
            TextView tempText = new TextView(MainActivity);
            Paint p = new Paint();
            p.SetTypeface(tempText.Typeface);
            p.TextSize = tempText.TextSize;
            int labelWidth = Convert.ToInt32(CallingFragment.DataController.Table.Columns.Max(a => p.MeasureText(a.Header + "MM")));
            foreach (var column in CallingFragment.DataController.Table.Columns) {
                // Columns matching either test are left out of the detail.
                if (column.Name.StartsWith("QDGUDP") || column.Hide == "S")
                    continue;
                // A null value shows as empty text.
                string cellText = string.Format("{0}", data[column.Name] ?? string.Empty);
                int cellWidth = Convert.ToInt32(p.MeasureText(cellText));
                LinearLayout cellLayout = new LinearLayout(MainActivity);
                LinearLayout.LayoutParams lpSub = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                int pad = ResourceManager.dpToPx(5);
                cellLayout.SetPadding(0, pad, 0, pad);
                cellLayout.LayoutParameters = lpSub;
                // Label and value share a line only when together they fit within the screen width
                // minus 50px. On a 1080px screen, a 300px label and an 800px value exceed 1030 and
                // stack vertically.
                if (cellWidth + labelWidth > screenSize.WidthPixels - 50) {
                    cellLayout.Orientation = Orientation.Vertical;
                } else {
                    cellLayout.Orientation = Orientation.Horizontal;
                }
                TextView txtvLabel = new TextView(MainActivity);
                LinearLayout.LayoutParams lpLabel = new LinearLayout.LayoutParams(labelWidth, ViewGroup.LayoutParams.WrapContent);
                lpLabel.RightMargin = ResourceManager.dpToPx(5);
                txtvLabel.LayoutParameters = lpLabel;
                txtvLabel.Text = column.Header;
                cellLayout.AddView(txtvLabel);
                TextView txtvCell = new TextView(MainActivity);
                txtvCell.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                txtvCell.Text = cellText;
                cellLayout.AddView(txtvCell);
                layout.AddView(cellLayout);
                Controls.BorderDrawable bd = new Controls.BorderDrawable();
                bd.SetBottomBorder(ResourceManager.dpToPx(2), Color.LightGray);
                // Below API 16 the Background setter is unavailable, so the older
                // SetBackgroundDrawable is used.
                if (Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.JellyBean) {
                    cellLayout.SetBackgroundDrawable(bd);
                } else {
                    cellLayout.Background = bd;
                }
            }
        }
    }
}
