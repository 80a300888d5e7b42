/*
 * Hosts the app's one content area and its own title bar. On first launch it loads preferences,
 * hooks the unhandled-exception logger and adds the bridge list screen. On every creation it wires
 * the back button, applies theme, background and status bar settings, and may start the in-app
 * controller on a background task. Screens move forward through PushFragment, either as a dialog
 * tagged "detail" or as a fragment added over the hidden previous one, and move back through the
 * PopBackStack overloads. Each back stack, header or pager change reruns SetTitleMargin, and the
 * progress dialog is shared by counting nested Show and Hide calls.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Interfaces;
using TelroTor.Model;
using Resource = TelroTor.Resource;

namespace TelroTor
{
    /// <summary>
    /// Main activity
    /// </summary>
    public class MainActivity : Activity, IProgressActivity
    {
        // Properties
        public InAppController InAppController { get; set; }

        // Variables
        ProgressDialogFragment progressDialog;
        TextView title;
        TextView pager;
        RelativeLayout navBar;
        FrameLayout mainContent;
        /// <summary>
        /// Number of ShowProgressDialog calls not yet matched by HideProgressDialog; the dialog is
        /// up while this is above zero.
        /// </summary>
        int progressCount = 0;
        Button buttonBack;

        /// <summary>
        /// On create
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Exceptions from setup are caught and passed to MessageHelper.ShowException.
            try
            {
                // Set current activity
                TelroTorApplication.CurrentApplication.MainActivity = this;

                // The static reference is set before base.OnCreate, which recreates saved
                // fragments on restore, so code they run already finds this instance.
                base.OnCreate(savedInstanceState);

                // The system action bar is hidden; navBar, title and pager from the Main layout
                // act as the title bar.
                ActionBar.Hide();

                SetContentView(Resource.Layout.Main);

                // Views are looked up before InitState or RestoreState, which both use these
                // fields. A null bundle means a first launch; otherwise the fragment manager has
                // already restored the screens and only the activity-side wiring is redone.
                FindViews();

                // First initialize
                if (savedInstanceState == null)
                    InitState();
                else
                    RestoreState();
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Find views
        /// </summary>
        void FindViews()
        {
            buttonBack = FindViewById<Button>(Resource.Id.buttonBack);
            pager = FindViewById<TextView>(Resource.Id.pager);
            navBar = FindViewById<RelativeLayout>(Resource.Id.navBar);
            title = FindViewById<TextView>(Resource.Id.title);
            mainContent = FindViewById<FrameLayout>(Resource.Id.mainContent);
        }

        /// <summary>
        /// Init the state of activity for the first time
        /// </summary>
        void InitState()
        {
            // Removing the static handler before adding it keeps one subscription on the
            // process-wide AppDomain even if InitState runs again for a new activity instance.
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // Assigning Preferences also sets the application's TintColor, which ApplyTheme reads
            // later in RestoreState.
            TelroTorApplication.CurrentApplication.Preferences = Repository.CreateDatabase();

            // Create the bridge list screen and add it to mainContent
            Fragment fragment = BaseFragment.New("SCREEN_BIRDGE_ID", null);

            // The first screen is added without a back stack entry, so BackStackEntryCount is zero
            // while it is the only screen and the back button stays hidden.
            FragmentManager.BeginTransaction().Add(Resource.Id.mainContent, fragment).Commit();
            // Applies the commit now so the fragment is attached before RestoreState runs.
            FragmentManager.ExecutePendingTransactions();

            RestoreState();
        }

        /// <summary>
        /// Restores the state.
        /// </summary>
        void RestoreState()
        {
            // Setup views
            buttonBack.Click += Button_Click;

            // A new dialog object for each activity instance, shown and dismissed only through the
            // counted methods below.
            progressDialog = new ProgressDialogFragment();

            // These calls read TelroTorApplication.CurrentApplication.Preferences, so it must
            // already be assigned.
            ApplyTheme();
            ApplyBackground();
            ShowHideStatusBar();
            SetSslValidation();

            // The in-app controller is started only when IsSqlProg returns false, on a thread-pool
            // task rather than in OnCreate.
            if (!Instruments.Application.IsSqlProg())
            {
                // Connect to google play
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The onConnected callback disposes the controller as soon as it reports
                        // back, so InAppController is non-null only between creation and that
                        // callback, and OnActivityResult forwards only in that window.
                        InitInAppController((message) =>
                        {
                            DisposeInAppController();
                        });
                    }
                    catch (Exception ex)
                    {
                        // Caught inside the task because nothing awaits it, so a failure would
                        // otherwise go unreported.
                        MessageHelper.ShowException(ex);
                    }
                });
            }

            // Build titlebar
            if (FragmentManager.BackStackEntryCount == 0)
            {
                // With no back stack entries the root screen is showing and there is nothing to go
                // back to.
                buttonBack.Visibility = ViewStates.Gone;

                SetTitleMargin();
            }
        }

        /// <summary>
        /// Logs an unhandled exception.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object and may not be an Exception; then nothing is logged.
            Exception ex = e.ExceptionObject as Exception;

            if (ex != null)
                MessageHelper.LogException(ex);
        }

        /// <summary>
        /// On activity result
        /// </summary>
        /// <param name="requestCode">Request code</param>
        /// <param name="resultCode">Result code</param>
        /// <param name="data">Intent</param>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                // With no controller the result is dropped.
                if (InAppController != null)
                    InAppController.HandleActivityResult(requestCode, resultCode, data);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Push new fragment
        /// </summary>
        /// <param name="newFragment">New fragment</param>
        /// <param name="oldFragment">Old fragment</param>
        /// <param name="popup">Show popup or replace screen</param>
        public void PushFragment(Fragment newFragment, Fragment oldFragment, bool popup = false)
        {
            // Detail screens on tablets, or any push with popup set, are shown as a dialog;
            // newFragment must then be a DialogFragment or the cast below throws.
            if ((newFragment is DetailFragment && ResourceManager.IsTablet()) || popup)
            {
                FragmentTransaction transaction = FragmentManager.BeginTransaction();

                // Only one dialog tagged "detail" is kept: an existing one is removed in the same
                // transaction that shows the new one.
                Fragment prevFragment = FragmentManager.FindFragmentByTag("detail");

                if (prevFragment != null)
                    transaction.Remove(prevFragment);

                // The back stack entry lets PopBackStack dismiss the dialog like any other screen.
                transaction.AddToBackStack(null);

                ((DialogFragment)newFragment).Show(transaction, "detail");
            }
            else
            {
                // A fragment that is not a BaseFragment, or has no Screen, gets a null tag and
                // cannot be the target of PopBackStack(string).
                string tag = null;

                // Get screen id of fragment
                if (newFragment is BaseFragment)
                    tag = (newFragment as BaseFragment).Screen?.ID;

                // Push new fragment
                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.mainContent, newFragment);
                // The old fragment is hidden, not removed, so popping this entry shows it again
                // with its state.
                transaction.Hide(oldFragment);
                transaction.SetTransition(FragmentTransit.FragmentOpen);
                // PopBackStack(string) finds this entry by the screen id given here.
                transaction.AddToBackStack(tag);
                transaction.Commit();
                // Applies the commit at once so BackStackEntryCount and the views are current
                // before the title is laid out again.
                FragmentManager.ExecutePendingTransactions();

                // Show back button
                if (buttonBack.Visibility == ViewStates.Gone)
                    buttonBack.Visibility = ViewStates.Visible;

                // The back button may have just appeared, which changes the width SetTitleMargin
                // subtracts.
                SetTitleMargin();
            }
        }

        /// <summary>
        /// Set the text in title bar
        /// </summary>
        /// <param name="text">Header text</param>
        public void SetHeader(string text)
        {
            title.Text = text;

            SetTitleMargin();
        }

        /// <summary>
        /// Sets the title's left margin from the back button and pager widths, using Measure(0, 0),
        /// whose unspecified specs make each view report its natural width. Example: screen 1080
        /// px, back 150, pager 100 gives max 830; a 400 px title gives titleOffset 430, margin =
        /// 430 - (150 - 50) = 330, and LeftMargin = -min(330, 100) = -100.
        /// </summary>
        void SetTitleMargin()
        {
            int back = 0;
            int pagerWidth = 0;

            if (buttonBack.Visibility == ViewStates.Visible)
            {
                buttonBack.Measure(0, 0);
                back = buttonBack.MeasuredWidth;
            }

            if (pager.Visibility == ViewStates.Visible)
            {
                pager.Measure(0, 0);
                pagerWidth = pager.MeasuredWidth;
            }

            int max = ResourceManager.GetScreenSize().WidthPixels - (back + pagerWidth);

            Paint paint = new Paint();
            paint.SetTypeface(title.Typeface);
            paint.TextSize = title.TextSize;

            // Measures the text itself with the title's typeface and size, apart from the
            // TextView's own width.
            int titleSpace = Convert.ToInt32(paint.MeasureText(title.Text));

            int titleOffset = 0;

            if (titleSpace < max)
                titleOffset = max - titleSpace;

            int margin = titleOffset - ((back - (pagerWidth / 2)));

            var layout = title.LayoutParameters as ViewGroup.MarginLayoutParams;

            // With the back button hidden and the pager shown, back - pagerWidth / 2 is negative:
            // back 0 and pager 100 give LeftMargin = -min(margin, -50) = 50. A margin of zero or
            // less resets it to 0.
            if (margin > 0)
                layout.LeftMargin = -1 * Math.Min(margin, back - (pagerWidth / 2));
            else
                layout.LeftMargin = 0;
        }

        /// <summary>
        /// On back button clicked
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Hide keyboard
                ResourceManager.hideSoftKeyboard(this);

                // Popping hides the back button and resets the title margin when the last entry
                // goes.
                PopBackStack();
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Pop back stack
        /// </summary>
        public void PopBackStack()
        {
            // PopBackStack only queues the pop; ExecutePendingTransactions applies it so
            // BackStackEntryCount below shows the result.
            FragmentManager.PopBackStack();
            FragmentManager.ExecutePendingTransactions();

            if (FragmentManager.BackStackEntryCount == 0)
            {
                // Hide back button
                buttonBack.Visibility = ViewStates.Gone;

                SetTitleMargin();
            }
        }

        /// <summary>
        /// Pop back stack
        /// </summary>
        /// <param name="screen">Screen id</param>
        public void PopBackStack(string screen)
        {
            // The bridge list screen was added without a back stack entry, so no entry carries its
            // id; for it a null name with Inclusive is passed. Any other id pops the entries above
            // the one PushFragment named for that screen, leaving that screen on top.
            if (screen == "SCREEN_BIRDGE_ID")
                FragmentManager.PopBackStack(null, PopBackStackFlags.Inclusive);
            else
                FragmentManager.PopBackStack(screen, 0);

            FragmentManager.ExecutePendingTransactions();

            if (FragmentManager.BackStackEntryCount == 0)
            {
                // Hide back button
                buttonBack.Visibility = ViewStates.Gone;

                SetTitleMargin();
            }
        }

        /// <summary>
        /// Show progress dialog
        /// </summary>
        public void ShowProgressDialog()
        {
            // Only the step from 0 to 1 shows the dialog, so nested callers share one dialog.
            progressCount++;

            if (progressCount == 1)
                progressDialog.Show(FragmentManager, "ProgressDialog");
        }

        /// <summary>
        /// Hide progress dialog
        /// </summary>
        public void HideProgressDialog()
        {
            // Only the return to 0 dismisses it, so each Show needs exactly one matching Hide.
            progressCount--;

            if (progressCount == 0)
                progressDialog.Dismiss();
        }

        /// <summary>
        /// Show or hide nav bar
        /// </summary>
        /// <param name="show">If set to <c>true</c> show.</param>
        public void ShowHideNavBar(bool show)
        {
            // Gone rather than Invisible, so a hidden bar takes no space.
            navBar.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Set pager text
        /// </summary>
        /// <param name="text">Pager text</param>
        public void SetPagerText(string text)
        {
            // Null or blank text hides the pager, which also takes its width out of the title
            // margin calculation below.
            if (string.IsNullOrWhiteSpace(text))
                pager.Visibility = ViewStates.Gone;
            else
                pager.Visibility = ViewStates.Visible;

            pager.Text = text;

            SetTitleMargin();
        }

        /// <summary>
        /// Apply background
        /// </summary>
        public void ApplyBackground()
        {
            // Background
            if (string.Equals(TelroTorApplication.CurrentApplication.Preferences.BackGround, "White", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // The preference value "White", compared ignoring case, gives a plain white
                // background; any other value is taken as a drawable resource name.
                mainContent.SetBackgroundColor(Color.White);
            }
            else
            {
                Drawable drawable = BackGround();

                // The Background property setter needs API 16 (JellyBean); older versions use
                // SetBackgroundDrawable.
                if (Build.VERSION.SdkInt < BuildVersionCodes.JellyBean)
                    mainContent.SetBackgroundDrawable(drawable);
                else
                    mainContent.Background = drawable;
            }
        }

        /// <summary>
        /// Returns null for the white setting, else the bitmap from the drawable resource named by
        /// the preference, tiled in both directions rather than stretched.
        /// </summary>
        public Drawable BackGround()
        {
            if (string.Equals(TelroTorApplication.CurrentApplication.Preferences.BackGround, "White", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }
            else
            {
                BitmapDrawable drawable = new BitmapDrawable(BitmapFactory.DecodeResource(Resources,
                                              ResourceManager.getResId(TelroTorApplication.CurrentApplication.Preferences.BackGround, typeof(Resource.Drawable))));
                drawable.SetTileModeXY(Shader.TileMode.Repeat, Shader.TileMode.Repeat);

                return drawable;
            }
        }

        /// <summary>
        /// Apply theme
        /// </summary>
        public void ApplyTheme()
        {
            // TintColor was derived from the theme when Preferences was assigned.
            navBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);

            buttonBack.ApplyTheme(this);
        }

        /// <summary>
        /// Set SSL validation
        /// </summary>
        public void SetSslValidation()
        {
            if (!TelroTorApplication.CurrentApplication.Preferences.SSLValidation)
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (se, cert, chain, sslerror) => true;
            else
                System.Net.ServicePointManager.ServerCertificateValidationCallback = null;
        }

        /// <summary>
        /// When the StatusBar preference is true the fullscreen flag is cleared so the status bar
        /// shows; when false the flag is set, masked so no other flag changes.
        /// </summary>
        public void ShowHideStatusBar()
        {
            if (TelroTorApplication.CurrentApplication.Preferences.StatusBar)
            {
                Window.ClearFlags(WindowManagerFlags.Fullscreen);
            }
            else
            {
                Window.SetFlags(
                            flags: WindowManagerFlags.Fullscreen,
                            mask: WindowManagerFlags.Fullscreen);
            }
        }

        /// <summary>
        /// Disposes the in app controller.
        /// </summary>
        public void DisposeInAppController()
        {
            // Does nothing without a controller; the field is set to null after Dispose so later
            // calls and OnActivityResult see none.
            if (InAppController != null)
            {
                InAppController.Dispose();

                InAppController = null;
            }
        }

        /// <summary>
        /// Inits the in app controller.
        /// </summary>
        public void InitInAppController(Action<string> onConnected)
        {
            // Any existing controller is disposed first so only one exists; RestoreState passes an
            // onConnected that disposes the new one again.
            DisposeInAppController();

            InAppController = new InAppController(this, onConnected);
        }
    }
}
