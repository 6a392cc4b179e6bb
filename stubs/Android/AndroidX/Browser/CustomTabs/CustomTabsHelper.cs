// Stand-in for the CustomTabsHelper of Xamarin.AndroidX.Browser: finds the browser package that supports custom
// tabs. No such browser is installed here, so there is none to use.
using Android.Content;

namespace AndroidX.Browser.CustomTabs
{
    public static class CustomTabsHelper
    {
        public static string GetPackageNameToUse(Context context) => null;

        public static void AddKeepAliveExtra(Context context, Intent intent) { }
    }
}
