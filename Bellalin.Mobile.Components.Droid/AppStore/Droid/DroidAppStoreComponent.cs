/*
 * Handles two app-store tasks on Android: opening the store page for an app so the user can review
 * it, and reading version information from Firebase Remote Config. RequestAppReview looks up a
 * store URI in a shared table keyed by platform and app. If no installed activity can open that
 * URI, it falls back to the web Play Store page. GetAppVersionInfo initialises Firebase through
 * the injected component and seeds defaults from the injected configuration. It then fetches and
 * activates the remote values and reads three string keys.
 */
using Android.App;
using Android.Content;
using Android.Gms.Tasks;
using Android.Net;
using Android.OS;
using AndroidX.AppCompat.App;
using Firebase.RemoteConfig;
using FirebaseProject = Bellalin.Mobile.Components.Firebase;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.AppStore.Droid
{
    public class DroidAppStoreComponent : IAppStoreComponent
    {
        private const string LatestAppVersion = "latest_version";
        private const string MinimumOsVersion = "minimum_os_version";
        private const string ReleaseNotes = "release_notes";
        /// <summary>
        /// The cache age is in seconds and is passed to FetchAsync; 3600 is one hour, so fetches
        /// made within that window can be served from cache.
        /// </summary>
        private const long CacheExpiration = 3600;
        private readonly FirebaseProject.IFirebaseComponent _firebaseComponent;
        private readonly FirebaseConfiguration _firebaseConfig;

        public DroidAppStoreComponent(FirebaseProject.IFirebaseComponent firebaseComponent, FirebaseConfiguration firebaseConfig)
        {
            _firebaseComponent = firebaseComponent;
            _firebaseConfig = firebaseConfig;
        }

        public void RequestAppReview(MobileApp app)
        {
            var context = global::Android.App.Application.Context;
            AppStoreConstants.AppStoreUris.TryGetValue(Tuple.Create(Platform.Android, app), out string appStoreUrl);

            var uri = global::Android.Net.Uri.Parse(appStoreUrl);
            var intent = new Intent(Intent.ActionView, uri);
            // The fallback reads the package id from the URI's "id" query parameter and builds the
            // web details page for that same id.
            if (intent.ResolveActivity(context.PackageManager) == null)
            {
                var packageId = uri.GetQueryParameter("id");
                intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse($"https://play.google.com/store/apps/details?id={packageId}"));
            }
            // NewTask is needed because the activity is started from the application context
            // rather than from an Activity.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        public async Task<AppVersionInfo> GetAppVersionInfo(MobileApp app)
        {
            var appVersionInfo = new AppVersionInfo();
            // GetString returns these configured values for any key that Remote Config has no
            // value for.
            var defaultRemoteValues = new Dictionary<string, Java.Lang.Object>
            {
                { LatestAppVersion, _firebaseConfig.LatestAppVersion },
                { ReleaseNotes, _firebaseConfig.ReleaseNotes },
                { MinimumOsVersion, _firebaseConfig.MinimumOsVersion }
            };

            try
            {
                // Firebase must be initialised before FirebaseRemoteConfig.Instance is read.
                _firebaseComponent.Initialize();
                var remoteConfig = FirebaseRemoteConfig.Instance;
                _ = remoteConfig.SetDefaultsAsync(defaultRemoteValues);
                await remoteConfig.FetchAsync(CacheExpiration);
                // Fetched values become visible to GetString only after activation; without this
                // step the reads return previously activated or default values.
                await remoteConfig.Activate();
                appVersionInfo.LatestAppVersion = remoteConfig.GetString(LatestAppVersion);
                appVersionInfo.ReleaseNotes = remoteConfig.GetString(ReleaseNotes);
                appVersionInfo.MinimumOsVersion = remoteConfig.GetString(MinimumOsVersion);
            }
            catch (Exception ex)
            {
                // Every failure, including one from Initialize, is rethrown as FirebaseException
                // with the original exception as its inner exception.
                throw new FirebaseProject.FirebaseException("Failed Fetching from RemoteConfig", ex);
            }
            return appVersionInfo;
        }
    }
}
