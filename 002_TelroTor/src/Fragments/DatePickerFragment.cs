/*
 * Shows a date picker dialog whose chosen date is handed to a callback and only when OK is
 * pressed. The constructor stores the start date, the context and the callback, and OnCreateDialog
 * reads all three when it builds the dialog. OnResume then restyles the dialog each time the
 * fragment resumes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Fragments
{
    /// <summary>
    /// A dialog fragment that owns the date, the context and the callback the dialog is built from.
    /// </summary>
    public class DatePickerFragment : DialogFragment
    {
        DateTime date;
        Context context;
        Action<DateTime> datePickedAction;

        /// <summary>
        /// Used when the system re-creates the picker, as on rotation; it then opens on today and
        /// OK only closes it.
        /// </summary>
        public DatePickerFragment() : this(null, DateTime.Today, null)
        {
        }

        public DatePickerFragment(Context context, DateTime date, Action<DateTime> datePickedAction)
        {
            this.date = date;
            this.context = context;
            this.datePickedAction = datePickedAction;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var year = date.Year;
            // DateTime months run 1 to 12, but the Android dialog counts from 0, so March 15 opens
            // as year, 2, 15.
            var month = date.Month - 1;
            var day = date.Day;
            // No date-set listener is attached. The positive button set below replaces the default
            // one, so the only result comes from the ok handler.
            EventHandler<DatePickerDialog.DateSetEventArgs> dateSet = null;
            // The parameterless constructor passes a null context, so the dialog then falls back
            // to the hosting Activity.
            var dialog = new DatePickerDialog(context ?? Activity, dateSet, year, month, day);
            dialog.SetCancelable(true);
            dialog.SetCanceledOnTouchOutside(true);
            EventHandler<DialogClickEventArgs> ok = (s, e) =>
            {
                // Reads the date straight from the picker's current state. With no callback, as
                // after re-creation, OK only dismisses.
                datePickedAction?.Invoke(dialog.DatePicker.DateTime);
                this.Dismiss();
            };
            EventHandler<DialogClickEventArgs> cancel = (s, e) =>
            {
                this.Dismiss();
            };
            dialog.SetButton((int)DialogButtonType.Positive, ResourceManager.GetString(Resource.String.ok), ok);
            dialog.SetButton((int)DialogButtonType.Negative, ResourceManager.GetString(Resource.String.cancel), cancel);
            return dialog;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume rather than once at creation, so the theme and the transparent
            // window background are applied again whenever the dialog comes back.
            MessageHelper.ApplyThemeToDialog(Dialog as DatePickerDialog, false);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
        }
    }
}
