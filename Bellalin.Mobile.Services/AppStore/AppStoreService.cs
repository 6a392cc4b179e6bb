/*
 * Opens app store pages, asks for app reviews and decides whether a newer app version exists. The
 * install and store journeys share ShowAppStore, which finds a store link keyed by the device
 * platform and app and opens it outside the app. IsNewVersionAvailable fetches the store's version
 * info, requires the device OS major version to meet the store minimum, and then lets
 * CompareVersions judge the app versions.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.AppStore;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Services.AppStore
{
    public class AppStoreService : IAppStoreService
    {
        /// <summary>
        /// Upper bound on how far the store's major version may run ahead. With device version 2.0,
        /// a store version of 102.0 is rejected because 102 &lt; 2 + 100 is false.
        /// </summary>
        private const int MaxMajorVersionDifference = 100;
        private readonly IDeviceInfo _deviceInfoComponent;
        private readonly IUriComponent _uriComponent;
        private readonly IAppStoreComponent _appStoreComponent;
        private readonly IAppInfo _appInfoComponent;

        public AppStoreService(IDeviceInfo deviceInfoComponent,
            IUriComponent uriComponent,
            IAppStoreComponent appStoreComponent,
            IAppInfo appInfoComponent)
        {
            _deviceInfoComponent = deviceInfoComponent;
            _uriComponent = uriComponent;
            _appStoreComponent = appStoreComponent;
            _appInfoComponent = appInfoComponent;
        }

        /// <inheritdoc />
        public void StartAppInstallJourney(MobileApp app) => ShowAppStore(app);

        /// <inheritdoc />
        public void StartAppReviewJourney(MobileApp app) => _appStoreComponent.RequestAppReview(app);

        /// <inheritdoc />
        public void StartAppStoreJourney(MobileApp app) => ShowAppStore(app);

        private void ShowAppStore(MobileApp app)
        {
            var deviceOsPlatform = _deviceInfoComponent.Platform;
            // When no link is registered for this platform and app pair, nothing is opened and no
            // error is raised.
            if (AppStoreConstants.AppStoreUris.TryGetValue(new Tuple<Platform, MobileApp>(deviceOsPlatform, app), out var uri))
            {
                _uriComponent.InvokeUriExternally(new Uri(uri));
            }
        }

        /// <inheritdoc />
        public async Task<bool> IsNewVersionAvailable(MobileApp app)
        {
            var storeVersion = await _appStoreComponent.GetAppVersionInfo(app);
            var deviceVersion = _appInfoComponent.AppVersion;
            var isNewVersionAvailable = false;
            // Version.TryParse needs at least two components, so a minimum OS value of "13" does
            // not parse and the result stays false. "13.0" against device OS major 14 passes the
            // first check.
            if (Version.TryParse(storeVersion.MinimumOsVersion, out var storeMinVersion))
                isNewVersionAvailable = (storeMinVersion.Major <= _deviceInfoComponent.OsMajorVersion)
                   && CompareVersions(storeVersion.LatestAppVersion, deviceVersion);
            return isNewVersionAvailable;
        }

        private bool CompareVersions(string storeVersion, string deviceVersion)
        {
            var result = false;

            if (Version.TryParse(storeVersion, out var storeVer)
               && Version.TryParse(deviceVersion, out var deviceVer)
               && storeVer.CompareTo(deviceVer) == 1
               && storeVer.Major < deviceVer.Major + MaxMajorVersionDifference
               && (storeVer.Major >= deviceVer.Major && (storeVer.Major > deviceVer.Major || storeVer.Minor > deviceVer.Minor ||
                                                     storeVer.Major >= deviceVer.Major && storeVer.Minor >= deviceVer.Minor &&
                                                     storeVer.Build > deviceVer.Build))) 
                result = true;

            return result;
        }
    }
}
