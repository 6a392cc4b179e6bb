/*
 * Opens URIs in other apps or in a Custom Tab inside the app, and checks whether a URI can be
 * handled. InvokeUriInternally launches the tab over the current top activity. It returns a
 * DroidInternalUriInvocation for that activity, whose Close later brings the app back to it.
 */
using AndroidX.Browser.CustomTabs;
using Android.Content;
using Android.Net;
using Android.Content.PM;

using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Droid;

namespace Bellalin.Mobile.Components.UriInvocation.Droid
{
    public class DroidUriComponent : IUriComponent
    {
        /// <summary>
        /// Replaced on each internal invocation; the field keeps the latest manager referenced
        /// after the method returns.
        /// </summary>
        CustomTabsActivityManager _customTabsManager;
        private Context AppContext => Android.App.Application.Context;

        /// <summary>
        /// The argument is parsed as a whole URI, for example "mailto:"; the result is true when at
        /// least one activity answers ACTION_VIEW for it.
        /// </summary>
        public bool CanUriSchemeBeInvoked(string scheme)
        {
            var intent = CreateViewUriIntent(scheme);
            var result = AppContext.PackageManager.QueryIntentActivities(intent, (PackageInfoFlags)0);

            return result.Count > 0;
        }

        public void InvokeUriExternally(System.Uri uri)
        {
            var intent = CreateViewUriIntent(uri.OriginalString);
            intent.SetFlags(ActivityFlags.NewTask);

            AppContext.StartActivity(intent);
        }

        /// <summary>
        /// The selector limits handling to browser apps rather than any app that claims the URI.
        /// </summary>
        public void InvokeAppUriExternally(System.Uri uri)
        {
            var intent = Intent.MakeMainSelectorActivity(Intent.ActionMain, Intent.CategoryAppBrowser);
            intent.SetData(Android.Net.Uri.Parse(uri.OriginalString));
            intent.SetFlags(ActivityFlags.NewTask);
            AppContext.StartActivity(intent);
        }

        public IInternalUriInvocation InvokeUriInternally(System.Uri uri)
        {
            var currentActivity = ActivityFinder.CurrentTopActivity();
            _customTabsManager = new CustomTabsActivityManager(currentActivity);
            // Binds the Custom Tabs service before launching the URL.
            _customTabsManager.BindService();
            _customTabsManager.LaunchUrl(uri.OriginalString);
            return new DroidInternalUriInvocation(currentActivity);
        }

        private Intent CreateViewUriIntent(string uri) => new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));

    }
}
