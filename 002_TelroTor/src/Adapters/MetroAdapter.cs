/*
 * Lays out the data controller's menu items as a grid of fixed-size tiles. Each tile is a
 * horizontal row with an optional icon, a one-line bold title and, when the screen enables
 * disclosure, a disclosure button. InitView must run first: it computes the tile size and column
 * count from the screen width, configures the grid, and makes the grid the Container that
 * selection recoloring uses. GetView either builds a row with CreateViewHolder or refills a
 * recycled one through its ViewHolder, painting the selected position with the tint color. Tapping
 * a tile selects it; tapping its disclosure button selects it and passes the row index to the
 * fragment.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using TelroTor.Model;
using TelroTor.Instruments;
using TelroTor.Fragments;

namespace TelroTor.Adapters
{
    public class MetroAdapter : RowViewAdapter
    {
        /// <summary>
        /// The grid is found in InitView. RefreshView and ClearAdapter attach and detach this
        /// adapter on it, so both need InitView to have run.
        /// </summary>
        private GridView gridView;
        /// <summary>
        /// GetCellSize writes the column count as a side effect; InitView reads it only after
        /// calling GetCellSize.
        /// </summary>
        private int columns;
        /// <summary>
        /// Side length in pixels of the icon and the disclosure button, and the width each one
        /// reserves in a row. It is computed once for the type.
        /// </summary>
        private static int imageWidth = ResourceManager.dpToPx(50);

        public MetroAdapter(GridFragment gridFragment) : base(gridFragment)
        {

        }

        /// <summary>
        /// Tile size in pixels: X is the column width and Y the row height. InitView sets it, and
        /// GetView and CreateViewHolder size rows and titles from it.
        /// </summary>
        public Point CellSize { get; set; }

        public override void InitView(View view)
        {
            base.InitView(view);
            // Must run before SetNumColumns, because GetCellSize is what sets columns.
            CellSize = GetCellSize();
            gridView = view.FindViewById<GridView>(Resource.Id.gridMetro);
            gridView.SetHorizontalSpacing(Spacing);
            gridView.SetVerticalSpacing(Spacing);
            gridView.SetNumColumns(columns);
            gridView.SetColumnWidth(CellSize.X);
            gridView.ItemClick += GridView_ItemClick;
            // Handing the grid to the base class lets SelectRow recolor visible tiles in place.
            Container = gridView;

        }

        /// <summary>
        /// A row view that carries its ViewHolder, so GetView can tell whether a recycled view can
        /// be refilled.
        /// </summary>
        public class LinearLayoutRow : LinearLayout
        {
            public LinearLayoutRow(Android.Content.Context context) : base(context)
            {
            }
            public ViewHolder ViewHolder { get; set; }
        }

        /// <summary>
        /// The child views of one row that GetView rewrites on reuse. Image and
        /// MetroDisclosureButton stay null when the row was built without them.
        /// </summary>
        public class ViewHolder
        {
            public Controls.MetroDisclosureButton MetroDisclosureButton { get; set; }

            public ImageView Image { get; set; }

            public TextView TextView { get; set; }
        }

        /// <summary>
        /// Adds the row's children in the order icon, title, disclosure button, and fills them for
        /// position. The title's width is the tile width minus what the icon and button take. With
        /// a 990 px tile and an imageWidth of 150 px, a row with both gets 990 - 300 = 690 px.
        /// </summary>
        public ViewHolder CreateViewHolder(LinearLayoutRow layout, int position)
        {
            ViewHolder holder = new ViewHolder();
            MetroData metroData = GridFragment.DataController.GetMetroData(position);
            if (metroData.Image != null)
            {
                ImageView imageIcon = new Controls.MPImageView(GridFragment.MainActivity);
                imageIcon.LayoutParameters = new LinearLayout.LayoutParams(imageWidth, imageWidth);
                layout.AddView(imageIcon);
                imageIcon.SetImageResource(ResourceManager.getResId(metroData.Image, typeof(Resource.Drawable)));
                holder.Image = imageIcon;
            }
            int reservedWidth = 0;
            if (metroData.Image != null)
                reservedWidth = imageWidth;
            if (GridFragment.Screen.Disclosure)
                reservedWidth = reservedWidth + imageWidth;
            TextView textView = new TextView(GridFragment.MainActivity);

            textView.SetTypeface(null, TypefaceStyle.Bold);
            textView.SetTextColor(Color.White);
            textView.Gravity = GravityFlags.CenterVertical;
            textView.LayoutParameters = new LinearLayout.LayoutParams(CellSize.X - reservedWidth, CellSize.Y);
            layout.AddView(textView);

            holder.TextView = textView;
            textView.Text = metroData.Menu;
            // Keeps the title on one line and cuts overlong text with an ellipsis at the end.
            textView.TransformationMethod = new Android.Text.Method.SingleLineTransformationMethod();
            textView.SetHorizontallyScrolling(true);
            textView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            if (GridFragment.Screen.Disclosure)
            {
                Controls.MetroDisclosureButton button = new Controls.MetroDisclosureButton(GridFragment.MainActivity, false);
                button.Click += MetroDisclosure_Click;
                button.LayoutParameters = new LinearLayout.LayoutParams(imageWidth, imageWidth);
                layout.AddView(button);
                // The click handler reads the row from the button, so the index is stored on it;
                // GetView rewrites it when the row is reused.
                button.RowIndex = position;
                holder.MetroDisclosureButton = button;
            }
            return holder;
        }

        /// <summary>
        /// Returns a row for position, reusing convertView when its holder fits. A freshly built
        /// row already has its content from CreateViewHolder, so it returns once the background is
        /// set. A reused row has its icon, title and button index rewritten. Any exception is
        /// logged and the row built so far is returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ViewHolder holder = null;

            var context = GridFragment.MainActivity;
            var layout = convertView as LinearLayoutRow;
            try
            {
                bool update = false;
                // A cell is reused only when it was built with an icon exactly when this item has
                // one, so its holder has the views that the item needs.
                if (layout?.ViewHolder == null || (layout.ViewHolder.Image == null) != (GridFragment.DataController.GetMetroData(position).Image == null))
                {
                    layout = new LinearLayoutRow(context);
                    layout.LayoutParameters = new AbsListView.LayoutParams(CellSize.X, CellSize.Y);
                    layout.Orientation = Orientation.Horizontal;
                    holder = CreateViewHolder(layout, position);
                    layout.ViewHolder = holder;
                }
                else
                {
                    update = true;
                    holder = layout.ViewHolder;
                }

                // The background is set on both paths because a recycled row may still show an
                // earlier selection.
                if (GridFragment.SelectedRow == position)
                {
                    layout.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);

                }
                else
                {
                    layout.SetBackgroundColor(Color.LightGray);
                }

                if (!update)
                {
                    return layout;
                }

                MetroData metroData = GridFragment.DataController.GetMetroData(position);
                if (metroData.Image != null)
                {
                    // holder.Image is non-null here, because reuse requires the row's icon
                    // presence to match this item's.
                    holder.Image.SetImageResource(ResourceManager.getResId(metroData.Image, typeof(Resource.Drawable)));
                }
                holder.TextView.Text = metroData.Menu;
                if (GridFragment.Screen.Disclosure)
                {
                    // Keeps the disclosure click pointing at the row this recycled view now shows.
                    holder.MetroDisclosureButton.RowIndex = position;

                }

            }
            catch (Exception ex)
            {
                ex.LogException();
            }
            return layout;
        }
        private void MetroDisclosure_Click(object sender, EventArgs e)
        {
            try
            {
                Controls.MetroDisclosureButton button = (Controls.MetroDisclosureButton)sender;
                SelectRow(button.RowIndex);

                GridFragment.tapOnDisclosure(button.RowIndex);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void GridView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                SelectRow(e.Position);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Picks a column count and tile width that fill the screen width. It starts with as many
        /// 300 dp columns as fit, subtracts outer padding plus the gaps between columns, drops
        /// columns while they no longer fit, then spreads the leftover over the columns. If
        /// dpToPx(300) is 900, with padding 90 and spacing 45: width 2000 gives 2 columns, 1865
        /// usable, extra 65, tile 932. Width 1850 gives 2 columns and 1715 usable, which is too
        /// narrow, so it falls to 1 column, 1760 usable, tile 1760.
        /// </summary>
        public override Point GetCellSize()
        {
            int maxCellSize = ResourceManager.dpToPx(300);
            int padding = ResourceManager.dpToPx(30);
            Android.Util.DisplayMetrics screen = ResourceManager.GetScreenSize();

            Point cellSize = new Point();
            int width = screen.WidthPixels;
            if (maxCellSize > width)
            {
                this.columns = 1;
            }
            else
            {
                this.columns = width / maxCellSize;
            }
            // Usable width excludes the outer padding and the gaps between columns; a single
            // column has no gap.
            int thePadding = padding + (Spacing) * (columns - 1);
            width = width - thePadding;
            if (maxCellSize > width)
            {
                maxCellSize = width;
                columns = 1;
            }
            else if (maxCellSize * columns > width)
            {
                // Each pass recomputes usable width from the full screen width, since one fewer
                // column means one fewer gap.
                while (columns != 1 && maxCellSize * columns > width)
                {
                    columns = columns - 1;
                    width = screen.WidthPixels;
                    thePadding = padding + (Spacing * (columns - 1));
                    width = width - thePadding;
                }

                if (columns == 1)
                {
                    // A single column takes the whole usable width instead of the 300 dp cap.
                    maxCellSize = width;
                }
            }

            // The remainder after the full columns, divided evenly across them so tiles stretch to
            // fill the row.
            int extraSpace = width % (maxCellSize * columns);

            cellSize.X = maxCellSize + extraSpace / columns;
            cellSize.Y = ResourceManager.dpToPx(50);
            return cellSize;
        }

        /// <summary>
        /// Reassigning the adapter after the base refresh makes the grid rebuild all visible tiles.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            gridView.Adapter = this;
        }

        public override int PageSize
        {
            get
            {
                // Uses the Tiles preference, with 0 mapped to -1, the base class default.
                if (TelroTorApplication.CurrentApplication.Preferences.Tiles != 0)
                    return TelroTorApplication.CurrentApplication.Preferences.Tiles;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Detaches this adapter from the grid.
        /// </summary>
        public override void ClearAdapter()
        {
            gridView.Adapter = null;
        }
    }
}
