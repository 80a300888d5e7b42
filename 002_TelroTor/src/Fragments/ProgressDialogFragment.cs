/*
 * Shows a progress dialog with a fixed message that the user cannot dismiss. OnCreate marks the
 * fragment non-cancelable, and OnCreateDialog builds the dialog and hooks its show event. The show
 * handler then tints the spinner and the message text with the application's tint colour.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Fragments
{
    public class ProgressDialogFragment : DialogFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // With Cancelable false, back presses and outside touches do nothing, so whoever shows
            // this fragment must dismiss it.
            this.Cancelable = false;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = new ProgressDialog(Activity);
            // Styling waits for the show event because the progress bar and message views are
            // looked up only after the dialog has built its content.
            dialog.ShowEvent += ProgressDialog_ShowEvent;
            dialog.SetMessage(ResourceManager.GetString(Resource.String.talkingToTheBridge));

            return dialog;
        }

        private void ProgressDialog_ShowEvent(object sender, EventArgs e)
        {
             try
            {
               ProgressDialog dialog = sender as ProgressDialog;
                var progressbar = dialog.FindViewById<ProgressBar>(Android.Resource.Id.Progress);
                if (progressbar != null)
                {
                    // Multiply mode blends the tint into the spinner drawable's existing colours
                    // rather than replacing them.
                    progressbar.IndeterminateDrawable.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.Multiply);
                }
                var messagebox = dialog.FindViewById<TextView>(Android.Resource.Id.Message);
                messagebox.SetTextColor(TelroTorApplication.CurrentApplication.TintColor);
            }
            catch (Exception ex)
            {
                // A failure while styling is reported through MessageHelper rather than thrown out
                // of the show event.
                MessageHelper.ShowException(ex);
            }

        }
    }
}
