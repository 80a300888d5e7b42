// Stand-in for Mono.Android's Android.Content.PM: the phone's installed activities, which hold one mail app.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Content.PM
{
    public enum PackageInfoFlags { MatchDefaultOnly = 0x10000 }

    public class PackageItemInfo : Java.Lang.Object
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
    }

    public class ActivityInfo : PackageItemInfo { }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        // Installed activities with the intent action and mime type each one handles.
        static readonly (string Action, string Type, ActivityInfo Activity)[] Activities =
        {
            (Intent.ActionSend, "message/rfc822", new ActivityInfo { PackageName = "com.android.email", Name = "com.android.email.activity.ComposeActivityEmail" })
        };

        public virtual IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            return Activities.Where(a => a.Action == intent.Action && (intent.Type == null || a.Type == intent.Type))
                .Select(a => new ResolveInfo { ActivityInfo = a.Activity }).ToList();
        }
    }
}
