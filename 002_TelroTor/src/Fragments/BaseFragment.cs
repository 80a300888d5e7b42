/*
 * Provides the shared lifecycle and navigation for the app's screens, each shown as a fragment or
 * dialog. OnCreateView runs a fixed chain of virtual hooks: inflate ViewId, find child views, then
 * either InitState on the first creation or RestoreState on later ones, and finally set the title
 * and theme. PoppedBack picks which of the two state paths runs, and it is set at the end of a
 * successful creation. ShowNextScreen and the file browser helpers chain a Parent record built by
 * createParent and push fragments made by New. Bridge request callbacks show and hide a progress
 * dialog on the hosting activity.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Interfaces;
using TelroTor.Controllers;
using TelroTor.Model;
using TelroTor.Controls;

namespace TelroTor.Fragments
{
    public abstract class BaseFragment : DialogFragment, IBridgeCaller
    {
        public string ID {get; set;}
        public SoftInput SoftInputMode {get;set;}
        public bool ShowNavBar {get; set;}
        public bool PoppedBack { get; set; }
        public ScreenData Screen { get; set; }
        public virtual int ViewId { get; set; }
        public Parent Parent { get; set; }
        public TelroTor.Controls.Toolbar Toolbar {get;set;}
        public int SelectedRow {get;set;}

        public MainActivity MainActivity 
        {
            get{ return TelroTorApplication.CurrentApplication.MainActivity; }
        }
        public BaseDataController DataController{get;set;}
        public MP_Button LastClickedButton{get;set;}
        public bool DataRefresh{get; set;}
        private HorizontalScrollView toolbarScrollView;

        protected BaseFragment()
        {
            // Android keeps this instance across activity recreation, so DataController,
            // SelectedRow and PoppedBack survive a rotation and only the view is rebuilt.
            RetainInstance = true;
            // -1 means no row is selected; createParent attaches row data only when the value
            // differs from -1.
            SelectedRow = -1;
            LastClickedButton = MP_Button.MP_NoneButton;
            ShowNavBar = true;
            SoftInputMode = SoftInput.AdjustResize;
            ID = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// The order matters: child views must be found before InitState, RestoreState and
        /// ApplyTheme use them. Any exception is shown to the user and not rethrown, so the method
        /// can return null (failure before inflation) or a half-set-up view.
        /// </summary>
        public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            try
            {
                MainActivity.Window.SetSoftInputMode(SoftInputMode);
                BeforeCreateView();
                view = inflater.Inflate(ViewId, container, false);
                // Runs on the whole inflated tree before subclasses add anything, so views added
                // later get no keyboard-dismiss handler.
                DetectTouchAndDismissKeyboard(view);
                FindChildViews(view);
                if(PoppedBack)
                {
                    RestoreState(view);
                }
                else
                {
                    InitState(view);
                }
                AfterCreateView(view);
                SetTitle();
                ApplyTheme(view, false);
                // Reached only when every step above succeeded, so a failed first creation leaves
                // PoppedBack false and the next creation initialises again.
                PoppedBack = true;
                MainActivity.ShowHideNavBar(ShowNavBar);
            }
            catch (System.Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
            return view;
        }
        /// <summary>
        /// Builds a fresh data controller for the screen and clears the selection; runs only on the
        /// first view creation.
        /// </summary>
        public virtual void InitState(View view)
        {
            if(Screen?.DataController != null)
            {
                // The controller type comes from screen data and needs a public parameterless
                // constructor. When there is no controller type, DataController stays null, and
                // SetTitle then uses the screen title.
                DataController = (BaseDataController)Activator.CreateInstance(Screen.DataController);
                DataController.Fragment = this;
            }            
            CreateToolbar(view);
            SelectedRow = -1;
            LastClickedButton = MP_Button.MP_NoneButton;
        }

        /// <summary>
        /// Prefers the controller's title and falls back to Screen.Title when there is no
        /// controller or its title is blank, so Screen must be set in that case.
        /// </summary>
        public virtual void SetTitle()
        {
            var title = DataController?.GetTitle();
            MainActivity.SetHeader(string.IsNullOrWhiteSpace(title) ? Screen.Title : title);
        }

        /// <summary>
        /// Keeps the existing controller and selection, and only rebuilds the toolbar because the
        /// view is new.
        /// </summary>
        public virtual void RestoreState(View view)
        {
            CreateToolbar(view);
        }

        public virtual void BeforeCreateView(){}
        
        public virtual void AfterCreateView(View view){}
       
        public virtual void FindChildViews(View view)
        {
            toolbarScrollView = view.FindViewById<HorizontalScrollView>(Resource.Id.toolbarScrollView);
        }

        public void CreateToolbar(View view)
        {
            // Screens without buttons get no toolbar, and Toolbar keeps whatever value it held
            // before.
            if(Screen?.Buttons?.Any() == true)
            {
                var toolbar = new TelroTor.Controls.Toolbar();
                toolbar.CreateToolbar(this, (ViewGroup)view);
                Toolbar = toolbar;
            }
        }

        /// <summary>
        /// Does nothing when the host activity does not implement IProgressActivity or the fragment
        /// is detached (Activity is then null).
        /// </summary>
        public void requestStarted (BridgeRequest bridgeRequest)
        {
            var activity = Activity;
            if(activity is IProgressActivity)
            {
                ((IProgressActivity)activity).ShowProgressDialog();
            }
        }

        public void requestCompleted (BridgeResponse bridgeResponse)
        {
            var activity = Activity;
            if(activity is IProgressActivity)
            {
                ((IProgressActivity)activity).HideProgressDialog();
            }
        }

        /// <summary>
        /// Builds a link in the navigation chain pointing back to this fragment's own Parent. Row
        /// data is read only when a row is selected, which then requires a non-null DataController.
        /// </summary>
        public Parent createParent()
        {
            Parent p = new Parent();
            p.ParentParent = Parent;
            p.Screen = Screen;
            if(SelectedRow != -1)
            {
                p.Data = DataController.GetRowData(SelectedRow);
            }
            p.DataController = DataController;
            return p;
        }

       /// <summary>
       /// Picks the target screen and either runs a controller method or pushes a new fragment.
       /// Example: ChildScreen is "A" and the DetermineChildScreen method returns "B", so the code
       /// navigates to "B" and then puts "A" back into ChildScreen.
       /// </summary>
       public void ShowNextScreen(bool ignoreDetermineChildScreen = false)
        {
            var screenData = Screen;
            var parent = createParent();
            string action = null;
            string prevScreen = null;
           

            if(screenData.ContentIsMenu)
            {
                // For menu screens the selected row must hold MetroData wrapping ScreenData, so a
                // row has to be selected before this is called.
                action = ((ScreenData)((MetroData)parent.Data).Data).ID;
            }
            else
            {
                prevScreen = screenData.ChildScreen;
                // Determine childScreen dynamically
                if(screenData is BridgeScreenData && !ignoreDetermineChildScreen)
                {
                    var bridgeData = (BridgeScreenData)screenData;    
                    if(!string.IsNullOrWhiteSpace(bridgeData.DetermineChildScreen))
                    {
                        // GetMethod finds a public method by name, and Invoke with null arguments
                        // needs it to take no parameters. A non-string result becomes null, which
                        // leaves action null and skips navigation.
                        var method = DataController.GetType().GetMethod(bridgeData.DetermineChildScreen);
                        if(method != null)
                        {
                            screenData.ChildScreen = method.Invoke(DataController, null) as string;
                        }
                    }
                }

                action = screenData.ChildScreen;
            }

            if(!string.IsNullOrWhiteSpace(action))
            {
                var childScreenData = ScreenFactory.GetScreen(action, parent);
                var callSelf = false;
                // When the child screen names a SelectMethod found on this fragment's controller,
                // that method runs in place of opening the child screen.
                if(childScreenData is BridgeScreenData)
                {
                    var bridgeData = (BridgeScreenData)childScreenData;            
                    if(!string.IsNullOrWhiteSpace(bridgeData.SelectMethod))
                    {
                        var method = DataController.GetType().GetMethod(bridgeData.SelectMethod);
                        if(method != null)
                        {
                            method.Invoke(DataController, null);
                            callSelf = true;
                        }
                    }
                }
                
                if(!callSelf)
                {
                    MainActivity.PushFragment(BaseFragment.New(action, parent), this, false);
                }
            }
            if(!screenData.ContentIsMenu)
            {
                // Puts back the ChildScreen saved before any dynamic override, whether or not an
                // action was found.
                Screen.ChildScreen = prevScreen;
            }
        }

        /// <summary>
        /// EditText views are skipped so that tapping an input keeps the keyboard open. Handled =
        /// false lets the touch carry on to the view's normal handling.
        /// </summary>
        public void DetectTouchAndDismissKeyboard(View view)
        {
            if(!(view is EditText))
            {
                view.Touch += (sender, e) => {
                    // Hide Soft Keyboard
                    ResourceManager.hideSoftKeyboard(Activity);
                    e.Handled = false;
                };
            }
            // If a view group, apply recursively
            if (view is ViewGroup)
            {
                for (int i = 0; i < ((ViewGroup)view).ChildCount; i++)
                {
                    var childView = ((ViewGroup)view).GetChildAt(i);
                    DetectTouchAndDismissKeyboard(childView);
                }
            }
        }

        /// <summary>
        /// Detaching and attaching in one transaction destroys and recreates the view, so
        /// OnCreateView runs again; after a first successful creation that takes the RestoreState
        /// path.
        /// </summary>
        public void ReloadFragment()
        {
            var ft = Activity.FragmentManager.BeginTransaction();
            ft.Detach(this);
            ft.Attach(this);
            ft.Commit();   
        }

        /// <summary>
        /// Needs a non-null DataController.
        /// </summary>
        public virtual void tapOnDisclosure(int index)
        {
            DataController.tapOnDisclosure(index);
        }

        public static BaseFragment New(string screen, Parent parent)
        {
            // The screen's MainFragment type (GridFragment when none is given) is created through
            // its public parameterless constructor.
            var fragment = Activator.CreateInstance(ScreenFactory.GetScreen(screen, parent).MainFragment ?? typeof(GridFragment)) as BaseFragment;
            fragment.Screen = ScreenFactory.GetScreen(screen, parent);
            fragment.Parent = parent;
            return fragment;
        }
        
        /// <summary>
        /// A fragment shown again after being hidden may find the header and nav bar left as
        /// another screen set them, so both are reapplied here.
        /// </summary>
        public override void OnHiddenChanged(bool hidden)
        {
            try
            {
                base.OnHiddenChanged(hidden);
                if(!hidden)
                {
                    SetTitle();
                    MainActivity.ShowHideNavBar(ShowNavBar);
                }
            }
            catch (System.Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// The browser's Parent comes from createParent, so it can reach this screen's selection
        /// and controller. A blank title keeps the browser screen's own title.
        /// </summary>
        public void ShowFileBrowser(
            FileBrowserType fileBrowserType, 
            string defaultFileName, 
            Action<FileInfo> openSaveAction,
            string title = null)
        {
            var fileBrowser = BaseFragment.New("SCREEN_FILE_BROWSER", createParent()) as FileBrowserFragment;
            fileBrowser.FileBrowserType = fileBrowserType;
            fileBrowser.OpenSave = openSaveAction;
            fileBrowser.DefaultFileName = defaultFileName;

            if(!string.IsNullOrWhiteSpace(title))
            {
                fileBrowser.Screen.Title = title;
            }

            MainActivity.PushFragment(fileBrowser, this, false);
        }

        /// <summary>
        /// Same as ShowFileBrowser, and also passes the directory the remote browser starts in.
        /// </summary>
        public void ShowRemoteFileBrowser(
            FileBrowserType fileBrowserType, 
            string defaultFileName,
            string startupDir,
            Action<FileInfo> openSaveAction,
            string title = null)
        {
            var fileBrowser = BaseFragment.New("SCREEN_REMOTE_FILE_BROWSER", createParent()) as RemoteFileBrowserFragment;
            fileBrowser.FileBrowserType = fileBrowserType;
            fileBrowser.OpenSave = openSaveAction;
            fileBrowser.DefaultFileName = defaultFileName;
            fileBrowser.StartupDir = startupDir;

            if(!string.IsNullOrWhiteSpace(title))
            {
                fileBrowser.Screen.Title = title;
            }

            MainActivity.PushFragment(fileBrowser, this, false);
        }

        public virtual void ApplyBackground()
        {}

        /// <summary>
        /// The scroll view is null when the layout has no toolbarScrollView, and then nothing is
        /// tinted.
        /// </summary>
        public virtual void ApplyTheme(View view, bool refresh)
        {
            if(toolbarScrollView != null)
            {
                toolbarScrollView.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
            }
        }

        /// <summary>
        /// Clearing the dismiss message before the base teardown stops the dialog's view teardown
        /// from dismissing this retained fragment.
        /// </summary>
        public override void OnDestroyView()
        {
            if (Dialog != null)
                Dialog.SetDismissMessage(null);
            base.OnDestroyView();
        }
    }
}
