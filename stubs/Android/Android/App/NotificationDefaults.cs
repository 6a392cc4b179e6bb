// Stand-in for Mono.Android's Android.App.NotificationDefaults: which system defaults a notification takes.
using System;

namespace Android.App
{
    [Flags]
    public enum NotificationDefaults { All = -1}
}
