// Stand-in for Xamarin.AndroidX.Browser's CustomTabsActivityManager, the helper that binds the browser's custom
// tabs service for an activity and launches a URL in a custom tab. No browser service runs here: binding
// reports success and a launched URL goes through CustomTabsIntent (recorded by the host).

namespace AndroidX.Browser.CustomTabs
{
    public class CustomTabsActivityManager : Java.Lang.Object
    {
        public CustomTabsActivityManager(Android.App.Activity activity) { Activity = activity; }

        public Android.App.Activity Activity { get; }

        public bool BindService() => true;

        /// <summary>Raised once the service of a bound package connects; with no browser service here it never is.</summary>
        public event System.Action<Android.Content.ComponentName, CustomTabsClient> CustomTabsServiceConnected;

        /// <summary>Binds the custom tabs service of the named browser package: none is installed here, so a package is never bound.</summary>
        public bool BindService(string packageName) => false;

        public bool MayLaunchUrl(string url, Android.OS.Bundle extras, System.Collections.Generic.IList<string> otherLikelyUrls) => false;

        public bool Warmup(long flags) => false;

        public void LaunchUrl(string url) =>
            new CustomTabsIntent.Builder().Build().LaunchUrl(Activity, Android.Net.Uri.Parse(url));
    }
}
