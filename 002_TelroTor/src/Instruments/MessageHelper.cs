/*
 * Shows alert dialogs on the application's current MainActivity, tinted with the app colour, and
 * formats exceptions for display and for the debug log. ShowMessage keeps the last text and the
 * activity it used, so a caller passing ignore avoids stacking a duplicate of a message still on
 * screen. Pressing OK clears that record.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;

namespace TelroTor.Instruments
{
    public static class MessageHelper
    {
        #region Public Methods
        private static string shownMessage;
        private static MainActivity shownOn;

        /// <param name="ignore">Drops the message while the same text is still on screen.</param>
        public static void ShowMessage(this string message, bool error = false, bool ignore = false)
        {
            // All three must hold to drop the message: same text, same activity, and the earlier
            // dialog not yet closed with OK. Without ignore the dialog is always shown.
            if (ignore && message == shownMessage && shownOn == TelroTorApplication.CurrentApplication.MainActivity) return;
            shownMessage = message;
            shownOn = TelroTorApplication.CurrentApplication.MainActivity;
            var title = error ? ResourceManager.GetString(Resource.String.error) : ResourceManager.GetString(Resource.String.information);

            AlertDialog.Builder alert = new AlertDialog.Builder(TelroTorApplication.CurrentApplication.MainActivity);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetCancelable(false);
            alert.SetNegativeButton(ResourceManager.GetString(Resource.String.ok), (s, e) =>
            {
                shownMessage = null;
                (s as AlertDialog)?.Cancel();
            }).Create();

            // Theming runs on the dialog returned by Show, because the buttons it recolours exist
            // once the dialog is shown.
            alert.Show().ApplyThemeToDialog();
        }

        public static void ShowMessage(List<string> messages, bool error = false)
        {
            // Joins the messages one per line into a single dialog; this overload never passes
            // ignore.
            ShowMessage(string.Join("\n", messages), error);
        }

        public static void ShowException(this Exception ex)
        {
            // With the Debug preference on, the full chain with stack traces goes to the log file
            // before the dialog shows the messages alone.
            if (TelroTorApplication.CurrentApplication.Preferences.Debug)
            {
                LogException(ex);
            }
            ShowMessage(ex.ExceptionMessage(), true);
        }

        public static void LogException(this Exception ex)
        {
            FileManager.LogMessage(ex.ExceptionMessage(true));
        }

        /// <summary>
        /// Walks the exception and its InnerException chain, one message per line: an outer 'A'
        /// wrapping 'B' gives 'A', a newline, then 'B'. With stackTrace, each message is followed
        /// directly by its stack trace and a line break.
        /// </summary>
        public static string ExceptionMessage(this Exception ex, bool stackTrace = false)
        {
            var messages = new StringBuilder();
            for (Exception exception = ex; exception != null; exception = exception.InnerException)
            {
                if (exception != ex)
                {
                    messages.AppendLine();
                }
                messages.Append(exception.Message);

                if (stackTrace)
                {
                    messages.AppendLine(exception.StackTrace);
                }
            }

            return messages.ToString();
        }

        public static void ConfirmMessage(Context context, string title, string message, string okText, string cancelText, System.Action successAction)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(title);
            alert.SetMessage(message);
            // OK dismisses the dialog before running successAction, and any exception from the
            // action is shown as an error dialog instead of propagating.
            alert.SetPositiveButton(okText, (s, e) =>
            {
                (s as AlertDialog).Dismiss();
                try
                {
                    successAction?.Invoke();
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            })
            .SetNegativeButton(cancelText, (s, e) =>
            {
                (s as AlertDialog).Dismiss();
            }).Create();

            alert.Show().ApplyThemeToDialog(true);
        }

        /// <summary>
        /// Looks up the platform title divider and title views by resource name; either may be
        /// absent, and the null checks then skip it. The negative button is always tinted, the
        /// positive one only when bothButtons is set.
        /// </summary>
        public static void ApplyThemeToDialog(this Android.App.AlertDialog dialog, bool bothButtons = false)
        {
            //Title divider
            int dividerId = TelroTorApplication.CurrentApplication.MainActivity.Resources.GetIdentifier("android:id/titleDivider", null, null);
            View divider = dialog.FindViewById(dividerId);
            divider?.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);

            //Title Color
            int titleId = TelroTorApplication.CurrentApplication.MainActivity.Resources.GetIdentifier("android:id/alertTitle", null, null);
            TextView alertTitle = dialog.FindViewById<TextView>(titleId);
            alertTitle?.SetTextColor(TelroTorApplication.CurrentApplication.TintColor);

            var negativeButton = dialog.GetButton((int)DialogButtonType.Negative);
            negativeButton?.SetTextColor(TelroTorApplication.CurrentApplication.TintColor);

            if (bothButtons)
            {
                var positiveButton = dialog.GetButton((int)DialogButtonType.Positive);
                positiveButton?.SetTextColor(TelroTorApplication.CurrentApplication.TintColor);
            }
        }
        #endregion

    }
}
