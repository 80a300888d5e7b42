/*
 * Shows in-app purchase products as tiles that reuse MetroAdapter's sizing and selection. Each row
 * is a taller inflated layout with an icon, a title, an info icon and a buy button. Every view
 * stores its position in Tag, and handlers attached once per new view read that tag, so they
 * follow the row when the view is recycled. The info icon opens a web page chosen from the product
 * id. The buy button starts the purchase flow: it initializes the in-app controller, buys, then
 * disposes the controller, refreshing the fragment on success.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using TelroTor.Instruments;
using TelroTor.Fragments;
using Xamarin.InAppBilling;
using System.Linq;

namespace TelroTor.Adapters
{
    public class StoreAdapter : MetroAdapter
    {
        public StoreAdapter(GridFragment gridFragment) : base(gridFragment)
        {
        }

        /// <summary>
        /// Inflates a row only when convertView is null. Styling and click handlers are added on
        /// that path only, so a recycled view does not gain a second handler. Content, tags and
        /// background are rewritten on every call. Exceptions are logged and the view is returned
        /// as far as it was built.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View layout = convertView as LinearLayout;
            try
            {
                if (layout == null)
                {
                    // Instantiate new linar layout
                    var inflater = GridFragment.MainActivity.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
                    layout = inflater.Inflate(Resource.Layout.StoreRowView, null);

                    // Apply cell layout parameters
                    layout.LayoutParameters = new AbsListView.LayoutParams(CellSize.X, CellSize.Y);

                    // Set layout events
                    layout.Click += LayoutView_Click;
                }

                // Set layout item index
                layout.Tag = position;

                // Set layout backgound color
                if (GridFragment.SelectedRow == position)
                {
                    layout.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
                }
                else
                {
                    layout.SetBackgroundColor(Color.LightGray);
                }

                // Get product information
                Product product = GridFragment.DataController.GetRowData(position) as Product;

                // Get product image
                string image = GetImage(product);

                // Set cell image
                ImageView ivMetro = layout.FindViewById<ImageView>(Resource.Id.imageMetro);
                // When no keyword matches, the image is null and the image view keeps whatever it
                // showed before.
                if (!string.IsNullOrWhiteSpace(image))
                {
                    ivMetro.SetImageResource(ResourceManager.getResId(image, typeof(Resource.Drawable)));
                    // LightingColorFilter multiplies by white and adds the tint, which recolors
                    // the icon with the app's tint color.
                    ivMetro.SetColorFilter(new LightingColorFilter(Color.White, TelroTorApplication.CurrentApplication.TintColor));
                }

                // Set cell title
                TextView textMetro = layout.FindViewById<TextView>(Resource.Id.textMetro);
                if (convertView == null)
                {
                    textMetro.SetTypeface(null, TypefaceStyle.Bold);
                    textMetro.TransformationMethod = new Android.Text.Method.SingleLineTransformationMethod();
                    textMetro.SetHorizontallyScrolling(true);
                    textMetro.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                }
                // Drops everything from the first parenthesis on: a title "Client (Store)" shows
                // as "Client ".
                if (product.Title.Contains("("))
                {
                    textMetro.Text = product.Title.Substring(0, product.Title.IndexOf("("));
                }
                else
                {
                    textMetro.Text = product.Title;
                }

                // Set cell info image
                ImageView ivInfo = layout.FindViewById<ImageView>(Resource.Id.imageInfo);
                ivInfo.SetImageResource(ResourceManager.getResId("info", typeof(Resource.Drawable)));
                ivInfo.SetColorFilter(new LightingColorFilter(Color.White, TelroTorApplication.CurrentApplication.TintColor));
                // The info handler reads the row position from this tag.
                ivInfo.Tag = position;
                if (convertView == null)
                {
                    ivInfo.Clickable = true;
                    ivInfo.Click += ImageInfo_Click;
                }

                // Set cell Buy button
                Button bBuy = layout.FindViewById<Button>(Resource.Id.buttonBuy);
                // The buy handler reads the row position from this tag.
                bBuy.Tag = position;
                if (convertView == null)
                {
                    bBuy.ApplyTheme(GridFragment.MainActivity);
                }

                // Purchased products show a status instead of the price: active for subscriptions,
                // unlocked otherwise.
                if (InAppController.IsProductPurchased(product.ProductId))
                {
                    if (InAppController.IsSubscription(product.ProductId))
                    {
                        bBuy.Text = ResourceManager.GetString(Resource.String.active);
                    }
                    else
                    {
                        bBuy.Text = ResourceManager.GetString(Resource.String.unlocked);
                    }
                }
                else
                {
                    bBuy.Text = product.Price;
                    if (convertView == null)
                    {
                        // ButtonBuy_Click goes on only while the button text equals the price, so
                        // a purchased row's button does nothing.
                        bBuy.Click += ButtonBuy_Click;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
            return layout;
        }

        /// <summary>
        /// A tap on the whole row selects the row whose position is in the layout's Tag.
        /// </summary>
        private void LayoutView_Click(object sender, EventArgs e)
        {
            try
            {
                int position = (int)(sender as LinearLayout).Tag;
                SelectRow(position);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Selects the row, then pushes a web view titled with the product's title, whose address
        /// ends with the path from GetInfoUrl.
        /// </summary>
        private void ImageInfo_Click(object sender, EventArgs e)
        {
            try
            {
                int position = (int)((ImageView)sender).Tag;
                SelectRow(position);

                Product product = GridFragment.DataController.GetRowData(position) as Product;

                string url = GetInfoUrl(product);

                FragmentWebView frag = new FragmentWebView(product.Title, $"http://vendor.example/main/{url}");
                GridFragment.MainActivity.PushFragment(frag, GridFragment, false);

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Starts a purchase for the tapped row. Controller initialization reports through a
        /// callback: a non-empty message is an error, shown before the controller is disposed; an
        /// empty one means ready, so the product is bought. The purchase callback either shows its
        /// error or refreshes the fragment so the button shows its purchased label, and disposes
        /// the controller either way.
        /// </summary>
        private void ButtonBuy_Click(object sender, EventArgs e)
        {
            try
            {
                int position = (int)((Button)sender).Tag;
                SelectRow(position);

                Product product = GridFragment.DataController.GetRowData(position) as Product;
                // Text equal to the price means the product is not purchased yet; a status label
                // ends the click here.
                if ((sender as Button).Text == product.Price)
                {
                    Action<string> getControllerResult = (message) =>
                    {
                        if (!string.IsNullOrWhiteSpace(message))
                        {
                            message.ShowMessage(true);
                            GridFragment.MainActivity.DisposeInAppController();
                        }
                        else
                        {
                            GridFragment.MainActivity.InAppController.BuyProduct(product.ProductId, (productId, error) =>
                            {
                                if (!string.IsNullOrWhiteSpace(error))
                                {
                                    error.ShowMessage(true);
                                }
                                else
                                {
                                    GridFragment.RefreshView();
                                }
                                GridFragment.MainActivity.DisposeInAppController();
                            });
                        }
                    };
                    GridFragment.MainActivity.InitInAppController(getControllerResult);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Keeps the base width and column count but makes rows 90 dp tall instead of 50 dp.
        /// </summary>
        public override Point GetCellSize()
        {
            Point cellSize = base.GetCellSize();
            cellSize.Y = ResourceManager.dpToPx(90);
            return cellSize;
        }

        /// <summary>
        /// Ignores the Tiles preference that MetroAdapter uses.
        /// </summary>
        public override int PageSize => -1;

        /// <summary>
        /// Maps the last dot-separated segment of the product id to a drawable name by
        /// case-insensitive keyword. Keywords are checked in order and the first match wins;
        /// "a.b.Name" is tested as "Name". Returns null when nothing matches.
        /// </summary>
        private string GetImage(Product product)
        {
            string image = null;
            var productName = product.ProductId.Split('.').Last();
            if(productName.Contains("mysql", StringComparison.OrdinalIgnoreCase))
            {
                image = "mysql";
            }
            else if (productName.Contains("sqlserver", StringComparison.OrdinalIgnoreCase))
            {
                image = "sqlserver";
            }
            else if (productName.Contains("oracle", StringComparison.OrdinalIgnoreCase))
            {
                image = "oracle";
            }
            else if (productName.Contains("postgresql", StringComparison.OrdinalIgnoreCase))
            {
                image = "postgresql";
            }
            else if (productName.Contains("db2", StringComparison.OrdinalIgnoreCase))
            {
                image = "db2";
            }
            else if (productName.Contains("access", StringComparison.OrdinalIgnoreCase))
            {
                image = "access";
            }
            else if (productName.Contains("tfs", StringComparison.OrdinalIgnoreCase))
            {
                image = "tfs";
            }
            // Needs to be last
            else if (productName.Contains("windows", StringComparison.OrdinalIgnoreCase))
            {
                // Because this test comes last, a segment that contains this keyword together with
                // an earlier one gets the earlier one's image.
                image = "windows";
            }
            return image;
        }

        /// <summary>
        /// Uses the same segment and keyword order as GetImage to yield the page path for the info
        /// view. Returns null when nothing matches.
        /// </summary>
        private string GetInfoUrl(Product product)
        {
            string url = null;
            var productName = product.ProductId.Split('.').Last();
            if (productName.Contains("mysql", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/mysqlclient.aspx";
            }
            else if (productName.Contains("sqlserver", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/SqlServerClient.aspx";
            }
            else if (productName.Contains("oracle", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/OracleClient.aspx";
            }
            else if (productName.Contains("postgresql", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/PostgreSqlClient.aspx";
            }
            else if (productName.Contains("db2", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/DB2Client.aspx";
            }
            else if (productName.Contains("access", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/AccessClient.aspx";
            }
            else if (productName.Contains("tfs", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/TFSClient.aspx";
            }
            // Needs to be last
            else if (productName.Contains("windows", StringComparison.OrdinalIgnoreCase))
            {
                url = "Products/iWindowsProg/WindowsClient.aspx";
            }
            return url;
        }
    }
}
