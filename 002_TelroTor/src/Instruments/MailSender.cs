/*
 * Opens the system chooser to send an email, optionally with text content attached as a file
 * shared through the app's FileProvider.
 */
using Android.Content;
using Android.Support.V4.Content;
using TelroTor.Fragments;
using System;
using System.Text;
using Uri = Android.Net.Uri;
using static System.Environment;

namespace TelroTor.Instruments
{
    public static class MailSender
    {
        #region Public Methods
        public static void SendMail(string subject, string body, BaseFragment fragment, string attachment = null, string fileName = null, string to = "to@server.com")
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("message/rfc822");

            // If no app can handle the message/rfc822 send intent, an error dialog is shown and
            // nothing is sent.
            if (!IsIntentAvailable(fragment, intent))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.emailNotConfigured), true);
                return;
            }

            intent.PutExtra(Intent.ExtraEmail, new[] { to });
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, body);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);

            // The attachment text is written to the temp folder (default name attachment.csv) and
            // turned into a content URI under the application's authority. Read access is then
            // granted to every app that can handle the intent, in addition to the flag set on the
            // intent.
            if (!string.IsNullOrWhiteSpace(attachment))
            {
                var file = new Java.IO.File(FileManager.WriteAttachmentFile(attachment, fileName ?? "attachment.csv"));
                file.SetReadable(true, false);
                var uri = FileProvider.GetUriForFile(fragment.MainActivity, TelroTorApplication.CurrentApplication.Authorities, file);
                GrantPermission(fragment, intent, uri);
                intent.PutExtra(Intent.ExtraStream, uri);
            }
            fragment.MainActivity.StartActivity(Intent.CreateChooser(intent, ResourceManager.GetString(Resource.String.sendMail)));
        }

        public static bool IsIntentAvailable(BaseFragment fragment, Intent intent)
        {
            var packageManager = fragment.MainActivity.PackageManager;
            var list = packageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
            return list.Count > 0;
        }

        /// <summary>
        /// Grants read access on uri to each package whose activity resolves the intent, using the
        /// same MatchDefaultOnly query as IsIntentAvailable.
        /// </summary>
        public static void GrantPermission(BaseFragment fragment, Intent intent, Uri uri)
        {
            var resInfoList = fragment.MainActivity.PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
            foreach (var resolveInfo in resInfoList)
            {
                var packageName = resolveInfo.ActivityInfo.PackageName;
                fragment.MainActivity.GrantUriPermission(packageName, uri, ActivityFlags.GrantReadUriPermission);
            }
        }
        #endregion
    }
}
