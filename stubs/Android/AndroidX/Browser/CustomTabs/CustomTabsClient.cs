// Stand-in for AndroidX.Browser's CustomTabsClient, the connection to a browser's custom tabs service. No browser
// service runs here, so a client only comes from a service connection that never happens; a session it opens
// reports navigation events to the given callback.
using System;
using Android.OS;

namespace AndroidX.Browser.CustomTabs
{
    public class CustomTabsClient : Java.Lang.Object
    {
        public CustomTabsSession NewSession(Action<int, Bundle> onNavigationEvent) => new CustomTabsSession(onNavigationEvent);
    }

    public class CustomTabsSession : Java.Lang.Object
    {
        public CustomTabsSession(Action<int, Bundle> onNavigationEvent) { OnNavigationEvent = onNavigationEvent; }

        public Action<int, Bundle> OnNavigationEvent { get; }
    }

    public class CustomTabsCallback : Java.Lang.Object
    {
        public const int NavigationFinished = 2;
        public const int NavigationFailed = 3;
        public const int NavigationAborted = 4;
    }
}
