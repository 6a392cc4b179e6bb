/*
 * Opens an external app by its launch URI when the device reports that the URI scheme can be
 * invoked, and otherwise starts the app store journey for that app. The one public entry point
 * fixes both the app and the URI.
 */
using System;
using Bellalin.Mobile.Services.AppStore;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Behaviors.OpenApp
{
    public class OpenAppBehavior : IOpenAppBehavior
    {
        private const string SolsaViaAppUri = "solsavia://launchapp";

        private readonly IUriComponent _uriComponent;
        private readonly IAppStoreService _appStoreService;

        public OpenAppBehavior(IAppStoreService appStoreService, IUriComponent uriComponent)
        {
            _appStoreService = appStoreService;
            _uriComponent = uriComponent;
        }

        public void OpenSolsaViaAppWithStoreFallback() => OpenMobileAppWithStoreFallback(MobileApp.SolsaVia, SolsaViaAppUri);

        private void OpenMobileAppWithStoreFallback(MobileApp mobileApp, string appLaunchUri)
        {
            // The same URI string is checked here and then parsed below, so it must be an absolute
            // URI or the Uri constructor throws.
            var customAppAvailable = _uriComponent.CanUriSchemeBeInvoked(appLaunchUri);

            if (customAppAvailable)
            {
                _uriComponent.InvokeUriExternally(new Uri(appLaunchUri));
            }
            else
            {
                _appStoreService.StartAppStoreJourney(mobileApp);
            }
        }
    }
}
