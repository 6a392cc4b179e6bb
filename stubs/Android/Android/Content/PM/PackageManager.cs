// Stand-in for Mono.Android's Android.Content.PM: the package manager (no other apps are installed here, so
// queries for activities that handle an intent find none), package/application info and the manifest enums.
using System;
using System.Collections.Generic;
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
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => new List<ResolveInfo>();
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags) => new List<ResolveInfo>();
        public ResolveInfo ResolveActivity(Intent intent, PackageInfoFlags flags) => null;
        public Intent GetLaunchIntentForPackage(string packageName) => null;
        public string BackgroundPermissionOptionLabel => "Allow all the time";
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; } = AndroidHost.PackageName;
        public int Flags { get; set; }
        /// <summary>The label of the running app's [Application], else its package name.</summary>
        public string LoadLabel(PackageManager pm) =>
            (AndroidHost.Application?.GetType().GetCustomAttributes(typeof(Android.App.ApplicationAttribute), true) is Android.App.ApplicationAttribute[] { Length: > 0 } a ? a[0].Label : null) ?? PackageName;
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }
}
