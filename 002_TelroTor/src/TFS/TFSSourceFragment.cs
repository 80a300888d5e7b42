/*
 * Screen that shows one source file in a text box with a comment bar. FindChildViews must run
 * before ApplyTheme, InitState, EnableEdit or HideComments, since they use the views it looks up.
 * InitState gives the source-control screen its home, mail, checkout, check-in and undo buttons
 * and hides comments on other screens. It then loads data through the data controller and starts
 * read-only.
 */
using Android.Views;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Model;

namespace TelroTor.TFS
{
	public class TFSSourceFragment : BaseFragment
	{
		public TFSSourceFragment() : base()
		{
			ViewId = Resource.Layout.FragmentSource;
			// AdjustResize lets the layout shrink above the on-screen keyboard, keeping the
			// editors in view.
			SoftInputMode = SoftInput.AdjustResize;
		}
		public EditText Comments { get; set; }
		public EditText Source { get; set; }
		private LinearLayout commentsBar;

		public override void FindChildViews(View view)
		{
			base.FindChildViews(view);
			Comments = view.FindViewById<EditText>(Resource.Id.EditTextComments);
			Source = view.FindViewById<EditText>(Resource.Id.EditTextSource);
			commentsBar = view.FindViewById<LinearLayout>(Resource.Id.commentBar);
		}

		public override void ApplyTheme(View view,bool refresh)
		{
			base.ApplyTheme(view, refresh);
			commentsBar.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
		}

		public override void InitState(View view)
		{
			// The button set is assigned before base.InitState runs.
			if (Parent.Screen.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
				Screen.Buttons = new MP_Button[] { MP_Button.MP_HomeButton,
					MP_Button.MP_MailButton,
					MP_Button.MP_CheckoutButton,
					MP_Button.MP_CheckinButton,
					MP_Button.MP_UndoButton };
			else
				HideComments();
			base.InitState(view);
			DataController.loadData(Parent);
			// The screen starts read-only; TFSSourceDataController enables editing after a
			// successful checkout.
			EnableEdit(false);
		}

		public void EnableEdit(bool edit)
		{
			Comments.Enabled = edit;
			Source.Enabled = edit;
		}

		public void HideComments()
		{
			commentsBar.Visibility = ViewStates.Gone;
			Comments.Visibility = ViewStates.Gone;
		}

		public override void SetTitle()
		{
			base.SetTitle();
			// The pager text is cleared so no page label shows beside the title.
			MainActivity.SetPagerText(string.Empty);
		}
	}
}
