/*
 * Drives the query tab, where the user types SQL, marks whether it is a non-query and runs it
 * through the tab's QueryDataController. The response's message goes to the output view. When the
 * run succeeded with at least one table, the table button appears; it hands the stored matrix
 * response to the data controller and moves to the next screen. Child views are looked up and
 * wired in FindChildViews, which InflateView calls before ApplyTheme, so the fields are null until
 * the view is inflated.
 */
using System;
using Android.Widget;
using Android.App;
using Android.Views;
using TelroTor.Model;
using Android.Graphics;
using TelroTor.Instruments;
using Android.Content;
using Android.Graphics.Drawables;

namespace TelroTor.Views
{
    public class QueryViewController : TabViewController
    {
        private EditText query;
        private TextView result;
        CheckBox nonquery;
        private Button buttonTable;
        /// <summary>
        /// Holds the last MatrixResponse, or null after a call that returned none, and is handed to
        /// the data controller by the table button.
        /// </summary>
        object Response;
        RelativeLayout runBar;
        RelativeLayout resultBar;
        Button buttonBack;
        Button buttonRun;
        Button buttonClear;

        public QueryViewController()
        {
            this.ViewId = Resource.Layout.FragmentQueryContent;
        }

        public String QueryText
        {
            // The getter tolerates an uninflated view and returns null, but the setter needs the
            // EditText to exist.
            get
            {
                return query?.Text;
            }
            set
            {
                query.Text = value;
            }
        }

        public String ResultText
        {
            get
            {
                return result.Text;
            }
            set
            {
                result.Text = value;
            }
        }

        public override void FindChildViews(View view)
        {
            this.query = view.FindViewById<EditText>(Resource.Id.EditTextQuery);
            this.result = view.FindViewById<TextView>(Resource.Id.TextViewOutput);

            this.buttonBack = view.FindViewById<Button>(Resource.Id.buttonBack);
            this.buttonBack.Click += ButtonBack_Click;
            this.buttonClear = view.FindViewById<Button>(Resource.Id.buttonClear);
            this.buttonClear.Click += ButtonClear_Click;
            this.buttonRun = view.FindViewById<Button>(Resource.Id.buttonRun);
            this.buttonRun.Click += ButtonRun_Click;
            this.buttonTable = view.FindViewById<Button>(Resource.Id.buttonTable);
            this.buttonTable.Click += ButtonTable_Click;
            // Hidden until a run returns tables; Invisible still keeps its space in the layout.
            this.buttonTable.Visibility = ViewStates.Invisible;

            this.nonquery = view.FindViewById<CheckBox>(Resource.Id.checkBoxNonQuery);
            this.runBar = view.FindViewById<RelativeLayout>(Resource.Id.runBar);
            this.resultBar = view.FindViewById<RelativeLayout>(Resource.Id.resultBar);
        }

        private void ButtonTable_Click(object sender, EventArgs e)
        {
            try
            {
                MultiTabFragment.DataController.Response = Response;
                MultiTabFragment.ShowNextScreen(false);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        private void ButtonRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank text stops here with a localized message, and no request is sent.
                if (String.IsNullOrWhiteSpace(query.Text))
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidQuery), ignore: true);
                    return;
                }

                Query newQuery = new Query();
                newQuery.QueryText = this.query.Text;
                newQuery.NonQuery = this.nonquery.Checked ? "S" : "N";
                // Hidden before each run so the previous result's table button cannot be used
                // while the new query is pending.
                this.buttonTable.Visibility = ViewStates.Invisible;

                // The tab's controller must be a QueryDataController; otherwise this is null, and
                // the call below throws into the catch.
                var queryController = MultiTabFragment.DataController as TelroTor.Controllers.QueryDataController;

                Action<BridgeResponse> onResponse = delegate (BridgeResponse bridgeResponse)
                {
                    // Overwritten even with null, so a failed run clears the earlier response.
                    this.Response = bridgeResponse?.MatrixResponse;

                    if (bridgeResponse?.MatrixResponse != null)
                    {
                        this.result.Text = bridgeResponse.MatrixResponse.Message;

                        // The message is shown whether or not the run succeeded; only a success
                        // with tables enables the table view.
                        if (bridgeResponse.MatrixResponse.Success && bridgeResponse.MatrixResponse.Tables.Count > 0)
                        {
                            this.buttonTable.Visibility = ViewStates.Visible;
                        }
                    }
                };

                queryController.ExecuteQuery(newQuery, onResponse);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the two texts are cleared; Response and the table button's visibility are
                // kept.
                query.Text = string.Empty;
                result.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        private void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                MultiTabFragment.MainActivity.PopBackStack();
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        public override void ApplyTheme()
        {
            base.ApplyTheme();

            this.runBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
            this.resultBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);

            buttonRun.ApplyTheme(MultiTabFragment.MainActivity);
            buttonBack.ApplyTheme(MultiTabFragment.MainActivity);
            buttonClear.ApplyTheme(MultiTabFragment.MainActivity);
            buttonTable.ApplyTheme(MultiTabFragment.MainActivity);

            // Loads the platform's holo checkbox drawable by name and tints it with SrcAtop, so
            // only its drawn pixels become white.
            var drawableCheckBoxId = MultiTabFragment.Resources.GetIdentifier("btn_check_holo_light", "drawable", "android");
            var drawableCheckBox = MultiTabFragment.Resources.GetDrawable(drawableCheckBoxId);
            drawableCheckBox.SetColorFilter(Color.White, PorterDuff.Mode.SrcAtop);
            nonquery.SetButtonDrawable(drawableCheckBox);
        }
    }
}
