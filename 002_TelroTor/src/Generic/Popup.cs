/*
 * Shows a popup window anchored to a view, with content either inflated from a layout resource or
 * built by a subclass in GetView. ShowAt runs BeforeCreateView, creates the content, tints its
 * background, hands it to AfterCreateView and then opens the window. DismissPopup closes the
 * window kept from the last ShowAt, so it needs a ShowAt first.
 */
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using TelroTor.Fragments;
using Android.Graphics;

namespace TelroTor.Generic
{
	public abstract class Popup
	{
		private int viewId;
		private PopupWindow popupWindow;
		/// <summary>
		/// A viewId of 0 means there is no layout resource, and ShowAt takes its content from
		/// GetView instead.
		/// </summary>
		public Popup (BaseFragment fragment, int viewId)
		{
			Fragment = fragment;
			this.viewId = viewId;
		}

		public Popup (BaseFragment fragment) : this(fragment, 0)
		{
		}

		/// <summary>
		/// Returns null by default, so a popup built with viewId 0 must override this; ShowAt calls
		/// SetBackgroundColor on the result.
		/// </summary>
		public virtual View GetView ()
		{
			return null;
		}

		public BaseFragment Fragment { get; set; }

		public virtual void BeforeCreateView ()
		{
		}

		public virtual void AfterCreateView (View view)
		{
		}

		public virtual void ShowAt (View view, int offsetX = 0, int offsetY = 0)
		{
			BeforeCreateView ();
			View popupView;
			if (viewId != 0) {
				var layoutInflater = global::Android.App.Application.Context.GetSystemService (global::Android.Content.Context.LayoutInflaterService) as LayoutInflater;
				popupView = layoutInflater.Inflate (viewId, null);
			} else {
				popupView = GetView ();
			}

			popupView.SetBackgroundColor (TelroTorApplication.CurrentApplication.TintColor);
			AfterCreateView (popupView);
			popupWindow = new PopupWindow (Fragment.MainActivity);
			popupWindow.SetWindowLayoutMode (WindowManagerLayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

			popupWindow.ContentView = popupView;
			// Measuring with zero specs gives the content's natural size, which MeasuredHeight
			// below relies on.
			popupView.Measure (0, 0);
			if (offsetY == 0) {
				// This moves the popup from below the anchor to just above it. For example, a 48
				// px anchor and 200 px content give an offset of -248.
				offsetY = -(view.Height + popupView.MeasuredHeight);
			}
			popupWindow.OutsideTouchable = true;
			popupWindow.Focusable = true;
			popupWindow.SetBackgroundDrawable (new ColorDrawable (Color.Transparent));
			popupWindow.ShowAsDropDown (view, offsetX, offsetY);
		}

		public void SetColorFilter (View view, int resourceId)
		{
			// SrcAtop paints white only where the image is drawn, keeping its shape.
			view.FindViewById<ImageView> (resourceId).SetColorFilter (new PorterDuffColorFilter (Color.White, PorterDuff.Mode.SrcAtop));
		}

		public virtual void DismissPopup ()
		{
			popupWindow.Dismiss ();
		}
	}
}
