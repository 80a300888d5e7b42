/*
 * Builds a row of icon buttons for a fragment and routes each click to a method of that fragment's
 * data controller. Two static tables map each MP_Button to a drawable and to a method name. They
 * are filled on first use and shared by every instance. CreateToolbar must run first: it stores
 * the fragment, adds one button for each value the screen lists, and hooks every button to
 * Button_Click. Button_Click looks up the method by name through reflection and calls it with the
 * clicked button.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TelroTor.Controls
{
    public class Toolbar
    {
        /// <summary>
        /// This table sets the toolbar's layout: buttons are added in the order it is enumerated,
        /// not in the order Screen.Buttons lists them.
        /// </summary>
        private static OrderedDictionary<MP_Button, int> images;
        /// <summary>
        /// Holds method names to look up on the data controller; it has the same keys as images, so
        /// every button CreateToolbar makes has a name here.
        /// </summary>
        private static Dictionary<MP_Button, string> callBacks;
        private Fragment fragment;

        private static void InitImages()
        {
            // The table is built only by the first caller and reused by every later call and
            // instance.
            if (images != null) 
                return;

            images = new OrderedDictionary<MP_Button, int>();
            images.Add(MP_Button.MP_HomeButton, Resource.Drawable.home);
            images.Add(MP_Button.MP_RefreshButton, Resource.Drawable.refresh);
            images.Add(MP_Button.MP_AddEditDeleteButton, Resource.Drawable.addeditdelete);
            images.Add(MP_Button.MP_AddButton, Resource.Drawable.add);
            images.Add(MP_Button.MP_EditButton, Resource.Drawable.edit);
            images.Add(MP_Button.MP_DeleteButton, Resource.Drawable.delete);
            images.Add(MP_Button.MP_OpenButton, Resource.Drawable.open);
            images.Add(MP_Button.MP_SaveButton, Resource.Drawable.save);
            images.Add(MP_Button.MP_NextButton, Resource.Drawable.next);
            images.Add(MP_Button.MP_SearchButton, Resource.Drawable.search);
            images.Add(MP_Button.MP_QueryButton, Resource.Drawable.query);
            images.Add(MP_Button.MP_ScriptButton, Resource.Drawable.script);
            images.Add(MP_Button.MP_DependentButton, Resource.Drawable.dependency);
            images.Add(MP_Button.MP_ReferenceButton, Resource.Drawable.reference);
            images.Add(MP_Button.MP_SizeButton, Resource.Drawable.size);
            images.Add(MP_Button.MP_StartButton, Resource.Drawable.start);
            images.Add(MP_Button.MP_StopButton, Resource.Drawable.stop);
            images.Add(MP_Button.MP_HistoryButton, Resource.Drawable.history);
            images.Add(MP_Button.MP_NoteButton, Resource.Drawable.note);
            images.Add(MP_Button.MP_UnlockButton, Resource.Drawable.unlock);
            images.Add(MP_Button.MP_UndoButton, Resource.Drawable.undo);
            images.Add(MP_Button.MP_CheckinButton, Resource.Drawable.checkin);
            images.Add(MP_Button.MP_CheckoutButton, Resource.Drawable.checkout);
            images.Add(MP_Button.MP_PauseButton, Resource.Drawable.pause);
            images.Add(MP_Button.MP_RestartButton, Resource.Drawable.restart);
            images.Add(MP_Button.MP_SuspendButton, Resource.Drawable.suspend);
            images.Add(MP_Button.MP_HelpButton, Resource.Drawable.help);
            images.Add(MP_Button.MP_CalendarButton, Resource.Drawable.calendar);
            images.Add(MP_Button.MP_DetailButton, Resource.Drawable.detail);
            images.Add(MP_Button.MP_SettingsButton, Resource.Drawable.settings);
            images.Add(MP_Button.MP_StoreButton, Resource.Drawable.store);
            images.Add(MP_Button.MP_MailButton, Resource.Drawable.mail);
            images.Add(MP_Button.MP_ExpandCollapse, Resource.Drawable.expandcollapse);
        }

        private static void InitCallbacks()
        {
            if (callBacks != null)
                return;

            callBacks = new Dictionary<MP_Button, string>();
            callBacks.Add(MP_Button.MP_HomeButton, "home");
            callBacks.Add(MP_Button.MP_RefreshButton, "refresh");
            callBacks.Add(MP_Button.MP_AddEditDeleteButton, "addeditdelete");
            callBacks.Add(MP_Button.MP_AddButton, "add");
            callBacks.Add(MP_Button.MP_EditButton, "edit");
            callBacks.Add(MP_Button.MP_DeleteButton, "delete");
            callBacks.Add(MP_Button.MP_OpenButton, "open");
            callBacks.Add(MP_Button.MP_SaveButton, "save");
            callBacks.Add(MP_Button.MP_NextButton, "next");
            callBacks.Add(MP_Button.MP_SearchButton, "search");
            callBacks.Add(MP_Button.MP_QueryButton, "query");
            callBacks.Add(MP_Button.MP_ScriptButton, "script");
            callBacks.Add(MP_Button.MP_DependentButton, "dependent");
            callBacks.Add(MP_Button.MP_ReferenceButton, "reference");
            callBacks.Add(MP_Button.MP_SizeButton, "size");
            callBacks.Add(MP_Button.MP_StartButton, "start");
            callBacks.Add(MP_Button.MP_StopButton, "stop");
            callBacks.Add(MP_Button.MP_HistoryButton, "history");
            callBacks.Add(MP_Button.MP_NoteButton, "note");
            callBacks.Add(MP_Button.MP_UnlockButton, "unlock");
            callBacks.Add(MP_Button.MP_UndoButton, "undo");
            callBacks.Add(MP_Button.MP_CheckinButton, "checkin");
            callBacks.Add(MP_Button.MP_CheckoutButton, "checkout");
            callBacks.Add(MP_Button.MP_PauseButton, "pause");
            callBacks.Add(MP_Button.MP_RestartButton, "restart");
            callBacks.Add(MP_Button.MP_SuspendButton, "suspend");
            callBacks.Add(MP_Button.MP_HelpButton, "help");
            callBacks.Add(MP_Button.MP_CalendarButton, "calendar");
            callBacks.Add(MP_Button.MP_DetailButton, "detail");
            callBacks.Add(MP_Button.MP_SettingsButton, "settings");
            callBacks.Add(MP_Button.MP_StoreButton, "store");
            callBacks.Add(MP_Button.MP_MailButton, "mail");
            callBacks.Add(MP_Button.MP_ExpandCollapse, "expandcollapse");
        }

        /// <summary>
        /// Expects parent to contain a ViewGroup with the toolbar id; buttons are appended to it,
        /// so a second call on the same parent adds a second set.
        /// </summary>
        public void CreateToolbar(Fragment fragment, ViewGroup parent)
        {
            InitImages();
            InitCallbacks();
            this.fragment = fragment;
            // baseFragment reads the field assigned just above, so that assignment must come
            // first; fragment must be a BaseFragment, since the cast yields null otherwise.
            MP_Button[] buttons = baseFragment.Screen.Buttons;
            ViewGroup toolbar = (ViewGroup)parent.FindViewById(Resource.Id.toolbar);
            foreach (KeyValuePair<MP_Button, int> pair in images)
            {
                // Values in Screen.Buttons with no entry in images get no button, and a value
                // listed twice still yields one button, because the loop runs over images.
                if (buttons.Contains(pair.Key))
                {
                    ImageButton button = new ImageButton(fragment.Activity, pair.Key);
                    button.SetImageResource(pair.Value);
                    // SrcAtop with white paints every visible pixel of the icon white while
                    // keeping its alpha, so the drawable's own colors do not show.
                    button.SetColorFilter(new PorterDuffColorFilter(Color.White, PorterDuff.Mode.SrcAtop));
                    button.Click += Button_Click;
                    int buttonSize = ResourceManager.dpToPx(22);
                    // The size is the pixel value of 22dp but never below 32 pixels; a conversion
                    // giving 22 becomes 32, while one giving 44 stays 44.
                    if (buttonSize < 32)
                        buttonSize = 32;
                    LinearLayout.LayoutParams buttonParams = new LinearLayout.LayoutParams(buttonSize, buttonSize);
                    int buttonMargin = ResourceManager.dpToPx(5);
                    buttonParams.SetMargins(buttonMargin, buttonMargin, buttonMargin, buttonMargin);
                    toolbar.AddView(button, buttonParams);
                }
            }
        }

        /// <summary>
        /// Null when the stored fragment is not a BaseFragment.
        /// </summary>
        private BaseFragment baseFragment => fragment as BaseFragment;

        private void Button_Click(object sender, EventArgs e)
        {
            ImageButton button = (ImageButton)sender;
            // The name from callBacks, for example "refresh" for the refresh button, is matched
            // case-sensitively against the public methods of the controller's runtime type.
            MethodInfo methodInfo = baseFragment.DataController.GetType().GetMethod(callBacks[button.ButtonType]);
            // A controller without a method of that name ignores the click.
            if (methodInfo != null)
            {
                try
                {
                    // The clicked button is passed as the single argument, so the target method
                    // has to accept one parameter. An exception raised inside it arrives wrapped
                    // by reflection and is caught here and shown through MessageHelper.
                    methodInfo.Invoke(baseFragment.DataController, new object[] { button });
                }
                catch (Exception ex)
                {
                    MessageHelper.ShowException(ex);
                }
            }
        }
    }
}
