// Stand-in for Mono.Android's Android.Content.PM: the package manager (the phone's other apps are a mail app,
// a store app and a browser; an intent that none of them takes finds no activity), package/application info
// and the manifest enums.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Hosting;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1, User = 2, Locked = 14 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1, Services = 4, Providers = 8 }

    public enum Permission { Denied = -1, Granted = 0 }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The phone's other apps, each with the implicit intents it takes.</summary>
        static readonly (string app, Func<Intent, bool> takes)[] apps =
        {
            ("mail", i => i.Action == Intent.ActionSendto && i.Data?.Scheme == "mailto" || i.Action == Intent.ActionSend && i.Type == "message/rfc822"),
            ("store", i => i.Action == Intent.ActionView && i.Data?.Scheme == "market"),
            ("browser", i => i.Action == Intent.ActionView && (i.Data?.Scheme == "http" || i.Data?.Scheme == "https")),
        };

        /// <summary>The app that takes an implicit intent, or null.</summary>
        internal static string AppFor(Intent intent) => intent.Component == null ? apps.FirstOrDefault(a => a.takes(intent)).app : null;

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => QueryIntentActivities(intent, (int)flags);
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags) => AppFor(intent) != null ? new List<ResolveInfo> { new ResolveInfo() } : new List<ResolveInfo>();
        public ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags) => AppFor(intent) != null ? new ResolveInfo() : null;
        public Intent GetLaunchIntentForPackage(string packageName) => null;
        public string BackgroundPermissionOptionLabel => "Allow all the time";
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; } = AndroidHost.PackageName;
        public int Flags { get; set; }
        public int Icon { get; set; }
        /// <summary>The label of the running app's [Application], else its package name.</summary>
        public string LoadLabel(PackageManager pm) =>
            (AndroidHost.Application?.GetType().GetCustomAttributes(typeof(Android.App.ApplicationAttribute), true) is Android.App.ApplicationAttribute[] { Length: > 0 } a ? a[0].Label : null) ?? PackageName;
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }
}
