/*
 * Shows DataController rows as a table: a header strip of labels above a ListView whose rows are
 * horizontal LinearLayoutRows of cells. RefreshView clears the cached widths and dynamic images,
 * rebuilds the header (which computes the widths) and attaches this adapter. GetView then builds a
 * row once through CreateViewHolder and later refills it through the ViewHolder stored on it.
 * Header and rows lay out cells in the same order so they line up: disclosure button, image, then
 * each column whose Hide is "N". The fields columnWidths, image, dynamicImageMethod and
 * dynamicImages carry state between these steps.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using TelroTor.Model;
using TelroTor.Instruments;
using TelroTor.Fragments;
using System.Linq;
namespace TelroTor.Adapters
{
    /// <summary>
    /// Keeps the cells of one row so a reused row can be refilled without searching its views;
    /// Columns holds text cells and ColumnImages image cells, each keyed by column name.
    /// </summary>
    public class ViewHolder
    {
        public ViewHolder()
        {
            Columns = new Dictionary<string, Controls.RowLabel>();
            ColumnImages = new Dictionary<string, Controls.MPImageView>();
        }
        public Dictionary<string, Controls.RowLabel> Columns { get; set; }
        public Dictionary<string, Controls.MPImageView> ColumnImages { get; set; }

        public Controls.MetroDisclosureButton MetroDisclosureButton { get; set; }

        public ImageView Image { get; set; }

    }
    /// <summary>
    /// A row layout that carries its ViewHolder, which GetView reads back from a recycled
    /// convertView.
    /// </summary>
    public class LinearLayoutRow : LinearLayout
    {
        public LinearLayoutRow(Android.Content.Context context) : base(context)
        {
        }
        public ViewHolder ViewHolder { get; set; }
    }

    public class ListAdapter : RowViewAdapter
    {
        /// <summary>
        /// Cell widths by column name, null until initColumns runs; text columns are in pixels,
        /// QDGUDP columns in dp.
        /// </summary>
        private Dictionary<string, int> columnWidths;
        /// <summary>
        /// Per-column formatters from the data controller, taken once in InitView; a column without
        /// one shows its value's ToString.
        /// </summary>
        private Dictionary<string, Func<object, string>> formatColumns;
        private LinearLayout tableHeader;
        private ListView tableContent;
        /// <summary>
        /// Side of the disclosure and image cells and height of every cell: 30 dp in pixels,
        /// computed once for the type.
        /// </summary>
        private static int imageSize = ResourceManager.dpToPx(30);
        /// <summary>
        /// Drawable name of the row image: either the controller's fixed image, or, with dynamic
        /// images, the image of the row being built, which is reset for each row. After
        /// initColumns, an empty string marks a dynamic image column for the header.
        /// </summary>
        private string image;
        /// <summary>
        /// The controller's public getDynamicImage method found by reflection, or null; when set,
        /// each row asks it for its own image.
        /// </summary>
        private System.Reflection.MethodInfo dynamicImageMethod;
        /// <summary>
        /// Dynamic image names by row position, so the reflective call runs once per row that has
        /// an image; cleared on each refresh. Blank results are not stored and are asked for again.
        /// </summary>
        private Dictionary<int, String> dynamicImages = new Dictionary<int, string>();

        public ListAdapter(GridFragment gridFragment) : base(gridFragment)
        {

        }
        /// <summary>
        /// Finds the header and list in the given view, tints the header and hooks item clicks;
        /// scrolling cache is turned off and the list is assigned to Container.
        /// </summary>
        public override void InitView(View view)
        {
            base.InitView(view);
            tableHeader = view.FindViewById<LinearLayout>(Resource.Id.listviewHeader);
            tableHeader.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
            tableContent = view.FindViewById<ListView>(Resource.Id.listviewContent);
            tableContent.ItemClick += TableContent_ItemClick;
            tableContent.ScrollingCacheEnabled = false;
            Container = tableContent;
            formatColumns = GridFragment.DataController.FormatColumns;
        }

        private void TableContent_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                SelectRow(e.Position);
            }
            catch(Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Order matters: columnWidths is nulled before CreateHeader so initColumns measures again
        /// for the current columns, and the adapter is set last so the list asks for rows only
        /// after the widths exist.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            tableHeader.RemoveAllViews();
            this.columnWidths = null;
            dynamicImages.Clear();
            CreateHeader();
            tableContent.Adapter = this;
        }

        /// <summary>
        /// Measures each column once per refresh. A text column whose Hide is "N" gets the pixel
        /// width of Length copies of "M" in the header font, so a Length of 5 measures "MMMMM";
        /// QDGUDP columns get 30, later read as dp. If the text columns together are narrower than
        /// the screen, each is stretched by the same factor: widths 200 and 300 on a 1000-pixel
        /// screen sum to 500, giving a factor of 2 and widths of 400 and 600.
        /// </summary>
        private void initColumns()
        {
            if (columnWidths != null)
            {
                return;
            }

            this.image = this.GridFragment.DataController.GetImage();

            // Reflection finds a public instance method by this exact name on the controller's
            // runtime type; the empty string keeps image non-null, so CreateHeader still reserves
            // the image column.
            dynamicImageMethod = GridFragment.DataController.GetType().GetMethod("getDynamicImage");
            if (dynamicImageMethod != null)
            {
                this.image = String.Empty;
            }

            // A throwaway header label supplies the typeface and text size, so measured widths
            // match the header's font.
            Controls.RowHeaderLabel temp = new Controls.RowHeaderLabel(GridFragment.MainActivity);
            var paint = new Paint();
            paint.SetTypeface(temp.Typeface);
            paint.TextSize = temp.TextSize;
            columnWidths = new Dictionary<string, int>();
            foreach (Model.Column column in GridFragment.DataController.Columns)
            {
                int width = 0;
                // QDGUDP columns are stored whether hidden or not, and are not measured.
                if (column.Name.StartsWith("QDGUDP"))
                {
                    width = 30;
                    columnWidths.Add(column.Name, width);
                }
                else if (column.Hide == "N")
                {
                    width = Convert.ToInt32(paint.MeasureText(String.Join(String.Empty, Enumerable.Repeat("M", column.Length))));
                    columnWidths.Add(column.Name, width);
                }
            }
            // Only text columns count toward the width that is compared with the screen.
            int contentWidth = 0;

            foreach (var keyval in columnWidths)
            {
                if (!keyval.Key.StartsWith("QDGUDP"))
                {
                    contentWidth += keyval.Value;
                }
            }
            Android.Util.DisplayMetrics screen = ResourceManager.GetScreenSize();

            if (contentWidth < screen.WidthPixels)
            {
                foreach (Model.Column column in GridFragment.DataController.Columns)
                {
                    if (!column.Name.StartsWith("QDGUDP") && column.Hide == "N")
                    {
                        int newWidth = Convert.ToInt32((float)screen.WidthPixels / (float)contentWidth * columnWidths[column.Name]);
                        columnWidths[column.Name] = newWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the header cells in the same order that CreateViewHolder adds row cells; QDGUDP
        /// widths are converted from dp here and their labels are left empty.
        /// </summary>
        private void CreateHeader()
        {
            initColumns();

            if (GridFragment.DataController.Columns?.Any() != true)
            {
                return;
            }

            // Create header image placeholder if required
            if (GridFragment.Screen.Disclosure)
            {
                tableHeader.AddView(CreateHeaderLabel(string.Empty, imageSize));
            }
            if (image != null)
            {
                tableHeader.AddView(CreateHeaderLabel(string.Empty, imageSize));
            }

            foreach (var column in GridFragment.DataController.Columns)
            {
                if (column.Hide == "N")
                {
                    int width = column.Name.StartsWith("QDGUDP") ? ResourceManager.dpToPx(columnWidths[column.Name]) : columnWidths[column.Name];
                    tableHeader.AddView(CreateHeaderLabel(column.Name.StartsWith("QDGUDP") ? string.Empty : column.Header, width));
                }
            }
        }

        /// <summary>
        /// Builds every cell of a new row for the given position, fills the cells with that row's
        /// values and returns the holder that GetView attaches. A cell is added only where the
        /// header has one, in the same order.
        /// </summary>
        public ViewHolder CreateViewHolder(LinearLayoutRow layoutRow, int position)
        {
            ViewHolder holder = new ViewHolder();
            if (GridFragment.Screen.Disclosure)
            {
                Controls.MetroDisclosureButton button = new Controls.MetroDisclosureButton(GridFragment.MainActivity, true);
                button.LayoutParameters = new AbsListView.LayoutParams(imageSize, imageSize);
                button.Click += IvDisclosure_Click;
                layoutRow.AddView(button);
                // RowIndex tells IvDisclosure_Click which row was tapped; GetView rewrites it when
                // the row is reused.
                button.RowIndex = position;
                holder.MetroDisclosureButton = button;
            }

            if (dynamicImageMethod != null)
            {
                // This.image is shared across rows, so a row with no cached or returned image
                // starts from none.
                this.image = null;
                if (dynamicImages.ContainsKey(position))
                {
                    this.image = dynamicImages[position];
                }
                else
                {
                    // The method is called with the row position as its only argument, and its
                    // result is cast to string.
                    String dynamicImage = (string)dynamicImageMethod.Invoke(GridFragment.DataController, new object[] { position });
                    if (!String.IsNullOrWhiteSpace(dynamicImage))
                    {
                        this.image = dynamicImage;
                        dynamicImages.Add(position, this.image);
                    }
                }
            }
            // The image view is created if an image exists when the row is first built, and always
            // when images are dynamic, as the header reserves their column. A reused row is filled
            // only through holder.Image.
            if (dynamicImageMethod != null || !String.IsNullOrWhiteSpace(this.image))
            {
                ImageView imageIcon = new Controls.MPImageView(GridFragment.MainActivity);
                imageIcon.LayoutParameters = new AbsListView.LayoutParams(imageSize, imageSize);
                layoutRow.AddView(imageIcon);
                if (!String.IsNullOrWhiteSpace(this.image))
                    imageIcon.SetImageResource(ResourceManager.getResId(this.image, typeof(Resource.Drawable)));
                holder.Image = imageIcon;


            }
            OrderedDictionary<string, object> items = GridFragment.DataController.GetColumnValues(position);
            foreach (var column in GridFragment.DataController.Columns)
            {
                // Columns not marked "N" are skipped, as in the header, so the holders have no
                // entries for them.
                if (column.Hide != "N")
                {
                    continue;
                }
                string outputString = string.Empty;
                Func<object, string> formatDelegate = null;
                // A formatter is used first; otherwise the value's ToString is shown, with null
                // shown as an empty string.
                if (formatColumns.ContainsKey(column.Name))
                {
                    formatDelegate = formatColumns[column.Name];
                }
                if (formatDelegate != null)
                {
                    outputString = formatDelegate(items[column.Name]);
                }
                else
                {
                    outputString = items[column.Name]?.ToString() ?? string.Empty;
                }
                int width = columnWidths[column.Name];
                if (column.Name.StartsWith("QDGUDP"))
                {
                    Controls.MPImageView image = new Controls.MPImageView(GridFragment.MainActivity);
                    image.LayoutParameters = new AbsListView.LayoutParams(imageSize, imageSize);
                    layoutRow.AddView(image);
                    // For QDGUDP columns, the formatted value is passed as an image resource name
                    // instead of being shown as text.
                    image.SetImageResource(outputString);
                    holder.ColumnImages.Add(column.Name, image);
                }
                else
                {
                    Controls.RowLabel label = new Controls.RowLabel(GridFragment.MainActivity);
                    // Text cells take the measured width and the shared row height; long text
                    // stays on one line and ends in an ellipsis.
                    label.LayoutParameters = new AbsListView.LayoutParams(width, imageSize);
                    layoutRow.AddView(label);
                    label.Text = outputString;
                    label.TransformationMethod = new Android.Text.Method.SingleLineTransformationMethod();
                    label.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                    label.SetHorizontallyScrolling(true);
                    holder.Columns.Add(column.Name, label);
                }
            }
            return holder;
        }

        /// <summary>
        /// Reuses convertView when it is a LinearLayoutRow with a holder; otherwise builds a new
        /// row. The selected row is tinted and the others alternate through RowBackground. A new
        /// row is already filled and is returned at once, while a reused one gets its row index,
        /// image and cell values replaced for the new position. Errors are logged and the row is
        /// returned as it stands.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LinearLayoutRow layout = convertView as LinearLayoutRow;
            try
            {
                ViewHolder holder = null;
                bool update = false;
                // A row left without a holder by a failed build is built again.
                if (layout?.ViewHolder == null)
                {
                    layout = new LinearLayoutRow(GridFragment.MainActivity);
                    layout.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.WrapContent, AbsListView.LayoutParams.WrapContent);
                    layout.Orientation = Orientation.Horizontal;
                    holder = CreateViewHolder(layout, position);
                    layout.ViewHolder = holder;
                }
                else
                {
                    update = true;
                    holder = layout.ViewHolder;
                }
                if (GridFragment.SelectedRow == position)
                {
                    layout.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);

                }
                else
                {
                    layout.SetBackgroundColor(RowBackground(position));
                }

                if (!update)
                {
                    return layout;
                }

                if (GridFragment.Screen.Disclosure)
                {
                    // A recycled button still holds the index of the row it showed before, so the
                    // index is rewritten here.
                    holder.MetroDisclosureButton.RowIndex = position;
                }

                if (dynamicImageMethod != null)
                {
                    this.image = null;
                    if (dynamicImages.ContainsKey(position))
                    {
                        this.image = dynamicImages[position];
                    }
                    else
                    {
                        String dynamicImage = (string)dynamicImageMethod.Invoke(GridFragment.DataController, new object[] { position });
                        if (!String.IsNullOrWhiteSpace(dynamicImage))
                        {
                            this.image = dynamicImage;
                            dynamicImages[position] = this.image;
                        }
                    }
                }
                if (!String.IsNullOrWhiteSpace(this.image))
                {
                    // holder.Image exists here: with a fixed image it was created when the row was
                    // built, and with dynamic images it is always created.
                    holder.Image.SetImageResource(ResourceManager.getResId(this.image, typeof(Resource.Drawable)));
                }
                else
                {
                    // Clears the icon of the record that the row showed before.
                    holder.Image?.SetImageResource(0);
                }

                OrderedDictionary<string, object> items = GridFragment.DataController.GetColumnValues(position);
                foreach (var column in GridFragment.DataController.Columns)
                {
                    if (column.Hide != "N")
                    {
                        continue;
                    }
                    string outputString = string.Empty;
                    Func<object, string> formatDelegate = null;
                    if (formatColumns.ContainsKey(column.Name))
                    {
                        formatDelegate = formatColumns[column.Name];
                    }
                    if (formatDelegate != null)
                    {
                        outputString = formatDelegate(items[column.Name]);
                    }
                    else
                    {
                        outputString = items[column.Name]?.ToString() ?? string.Empty;
                    }
                    // Cells are looked up by column name, so the holder needs an entry for each
                    // column whose Hide is "N".
                    if (column.Name.StartsWith("QDGUDP"))
                    {
                        holder.ColumnImages[column.Name].SetImageResource(outputString);
                    }
                    else
                    {
                        holder.Columns[column.Name].Text = outputString;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
            return layout;
        }
        private Controls.RowHeaderLabel CreateHeaderLabel(string text, int width)
        {
            Controls.RowHeaderLabel tvLabel = new Controls.RowHeaderLabel(GridFragment.MainActivity);
            tvLabel.LayoutParameters = new AbsListView.LayoutParams(width, imageSize);
            tvLabel.Text = text;
            return tvLabel;
        }
        /// <summary>
        /// Selects the tapped row and then hands its index to the fragment's disclosure handling;
        /// errors are shown to the user.
        /// </summary>
        private void IvDisclosure_Click(object sender, EventArgs e)
        {
            try
            {
                Controls.MetroDisclosureButton button = (Controls.MetroDisclosureButton)sender;
                int position = button.RowIndex;
                SelectRow(position);
                GridFragment.tapOnDisclosure(position);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses Rows from the preferences, or -1 when that setting is 0.
        /// </summary>
        public override int PageSize
        {
            get
            {
                if (TelroTorApplication.CurrentApplication.Preferences.Rows != 0)
                    return TelroTorApplication.CurrentApplication.Preferences.Rows;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Alternates by index: even rows are light gray and odd rows white, so row 0 is gray and
        /// row 1 is white; GetView applies the selected row's tint instead.
        /// </summary>
        public override Color RowBackground(int index)
        {
            if (index % 2 == 0)
            {
                return Color.LightGray;
            }
            else
            {
                return Color.White;
            }
        }

        /// <summary>
        /// Retints the header with the current tint color before the base applies the rest of the
        /// theme.
        /// </summary>
        public override void ApplyTheme()
        {
            tableHeader.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
            base.ApplyTheme();
        }

        /// <summary>
        /// Detaches this adapter from the list; RefreshView attaches it again.
        /// </summary>
        public override void ClearAdapter()
        {
            tableContent.Adapter = null;
        }
    }
}
