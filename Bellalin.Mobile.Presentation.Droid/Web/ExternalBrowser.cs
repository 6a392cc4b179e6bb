/*
 * Opens a URL in a Custom Tab on behalf of a parent activity, and falls back to a plain view
 * intent when the custom-tabs service cannot be bound. The setters store optional appearance
 * values. Launch parses and stores the URI and binds the service. The tab is built and launched
 * only in the service-connected handler, which applies whichever settings were set. A finished,
 * failed or aborted navigation publishes WebPageLoadedEvent. The fallback publishes it straight
 * away.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Browser.CustomTabs;
using AndroidX.Core.Content;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models.Events;
using Exception = System.Exception;
using Uri = Android.Net.Uri;

namespace Bellalin.Mobile.Presentation.Droid.Web
{
	public class ExternalBrowser : IExternalBrowser
    {
        /// <summary>
        /// Null means the setting was never set, so the builder keeps its default.
        /// </summary>
        private int? _toolbarColor;
        private bool? _showTitle;
        private int? _startAnimationEnterResourceId;
        private int? _startAnimationExitResourceId;
        private int? _exitAnimationEnterResourceId;
        private int? _exitAnimationExitResourceId;
        
        /// <summary>
        /// Shared by Launch, the connected handler and the fallback. A second Launch before the
        /// service connects replaces it.
        /// </summary>
        private Uri _uri;					
        
        private readonly CustomTabsActivityManager _customTabs;				
        private readonly Activity _parentActivity;

        public ExternalBrowser(Activity parentActivity)
        {
            _parentActivity = parentActivity;
            
            _customTabs = new CustomTabsActivityManager(parentActivity);
        }

        /// <summary>
        /// This value goes straight to SetToolbarColor as a colour value, not a resource id.
        /// </summary>
        public void SetToolbarColour(int toolbarColour) => _toolbarColor = toolbarColour;
        public void SetWebPageTitleVisibility(bool showTitle) => _showTitle = showTitle;
        /// <summary>
        /// The enter and exit ids are always set together, so the handler tests only the enter id
        /// before reading both.
        /// </summary>
        public void SetStartAnimations(int enterResId, int exitResId)
        {
            _startAnimationEnterResourceId = enterResId;
            _startAnimationExitResourceId = exitResId;
        }
        public void SetExitAnimations(int enterResId, int exitResId)
        {
            _exitAnimationEnterResourceId = enterResId;
            _exitAnimationExitResourceId = exitResId;
        }

        public void Launch(string url)
        {
            // A null or whitespace URL does nothing and publishes no event.
            if (url.IsNotNullOrWhitespace())
            {
	            // The handler is removed before it is added, so the manager holds one
	            // subscription however many times Launch is called.
	            _customTabs.CustomTabsServiceConnected -= CustomTabsServiceConnected;
	            _customTabs.CustomTabsServiceConnected += CustomTabsServiceConnected;
                _uri = Uri.Parse(url);

                string packageNameToUse = CustomTabsHelper.GetPackageNameToUse(_parentActivity);

                // The tab opens later, from CustomTabsServiceConnected, only if this bind
                // succeeds.
                var success = _customTabs.BindService(packageNameToUse);

                if (!success)
                {
	                LaunchDefaultBrowser();
	                // A synthetic NavigationFinished lets WebPageLoadedEvent listeners run even
	                // though no Custom Tab opened.
	                OnNavigationEvent(CustomTabsCallback.NavigationFinished, null);
                }
			}
        }

        public void PreLoadUrls(List<string> prioritizedUrls)
        {
            // urls is the same list as prioritizedUrls, so the caller's list loses its first
            // element. The list must hold at least one URL.
            var urls = prioritizedUrls;
            var primaryUrl = urls[0];
            urls.RemoveAt(0);
            WarmUp();
            // The first URL is the main prediction, and the remaining ones are passed as other
            // likely URLs.
            _customTabs.MayLaunchUrl(primaryUrl, null, urls);
        }

        public void WarmUp() => _customTabs.Warmup(0);

        public void OnNavigationEvent(int navigationEvent, Bundle extras)
        {
	        // Other navigation events, such as a start, are ignored.
	        if (navigationEvent is CustomTabsCallback.NavigationFinished or CustomTabsCallback.NavigationFailed or CustomTabsCallback.NavigationAborted)
	        {
		        // The publisher is resolved from the container on each qualifying event.
		        var publisher = AppContainerProxy.Instance.GetInstance<IEventBusPublisher>();
		        publisher.PublishEvent(new WebPageLoadedEvent());
            }
        }

        private void CustomTabsServiceConnected(ComponentName name, CustomTabsClient client)
        {
	        // The session reports navigation through OnNavigationEvent, which publishes the load
	        // event.
	        var customTabSession = client.NewSession(OnNavigationEvent);
	        var builder = new CustomTabsIntent.Builder(customTabSession);

            if (_toolbarColor.HasValue)
            {
	            builder.SetToolbarColor(_toolbarColor.Value);
            }

            if (_showTitle.HasValue)
            {
	            builder.SetShowTitle(_showTitle.Value);
            }

            if (_startAnimationEnterResourceId.HasValue)
            {
                builder.SetStartAnimations(_parentActivity, _startAnimationEnterResourceId.Value, _startAnimationExitResourceId.Value);
            }

            if (_exitAnimationEnterResourceId.HasValue)
            {
                builder.SetExitAnimations(_parentActivity, _exitAnimationEnterResourceId.Value, _exitAnimationExitResourceId.Value);
            }

            var customTab = builder.Build();
            CustomTabsHelper.AddKeepAliveExtra(_parentActivity, customTab.Intent);
            customTab.LaunchUrl(_parentActivity, _uri);
        }

        private void LaunchDefaultBrowser()
        {
	        // ActionView with the stored URI lets the system choose which app opens it.
	        var intent = new Intent(Intent.ActionView);
	        intent.SetData(_uri);
	        _parentActivity.StartActivity(intent);
        }
	}
}
