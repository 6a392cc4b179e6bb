/*
 * Starts the default Firebase app on Android from the configured sender id, API key and app id,
 * once Google Play Services are confirmed present. Initialize is the entry point. It runs
 * PerformFirebaseInitialization, which does no work when an app already exists and checks the
 * configuration before building options. Every failure along this path reaches the caller as a
 * FirebaseException.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;

using Android.Content;
using Android.Gms.Common;
using Firebase;

namespace Bellalin.Mobile.Components.Firebase.Droid
{
    public class DroidFirebaseComponent : IFirebaseComponent
    {
        private readonly FirebaseConfiguration _firebaseConfig;

        public DroidFirebaseComponent(FirebaseConfiguration firebaseConfig)
        {
            _firebaseConfig = firebaseConfig;
        }

        public void Initialize()
        {
            var context = global::Android.App.Application.Context;
            var connectionResult = GoogleApiAvailability
                .Instance
                .IsGooglePlayServicesAvailable(context);

            // Any status other than Success, such as Play Services being missing or needing an
            // update, stops here with an exception.
            if (connectionResult == ConnectionResult.Success)
            {
                Logger.Log("Connected to Google Play Services");
                // Any exception from initialization, including the invalid-configuration
                // FirebaseException thrown below, is wrapped in a new FirebaseException with the
                // original as inner exception.
                try
                {
                    PerformFirebaseInitialization(context);
                }
                catch (System.Exception ex)
                {
                    throw new FirebaseException("Firebase initialization failed.", ex);
                }
            }
            else
            {
                throw new FirebaseException("Google Play Services are not available, unable to initialise Firebase.");
            }
        }

        private void PerformFirebaseInitialization(Context context)
        {
            // A second call finds the existing app and only logs. If GetApps returns null, null ==
            // 0 is false, so that case also takes the already-initialised branch.
            if (FirebaseApp.GetApps(context)?.Count == 0)
            {
                if (IsFirebaseConfigValid())
                {
                    var builder = new FirebaseOptions.Builder();
                    builder.SetGcmSenderId(_firebaseConfig.DefaultSenderId);
                    builder.SetApiKey(_firebaseConfig.ApiKey);
                    builder.SetApplicationId(_firebaseConfig.AppId);

                    FirebaseApp.InitializeApp(context, builder.Build());
                    // The API key is masked in the log, while the sender and application ids are
                    // written out.
                    Logger.Log(new[] {
                        "Initialized Firebase:",
                        $"GCM Sender ID: {_firebaseConfig.DefaultSenderId}",
                        "API Key: <hidden>",
                        $"Application ID {_firebaseConfig.AppId}"
                    });
                }
                else
                {
                    throw new FirebaseException("Invalid Firebase configuration found.");
                }
            }
            else
            {
                Logger.Log("Firebase already initialised.");
            }
        }

        /// <summary>
        /// Valid only when all three values are non-empty; &amp;= still evaluates every check.
        /// </summary>
        private bool IsFirebaseConfigValid()
        {
            var valid = _firebaseConfig.DefaultSenderId.IsNotNullOrEmpty();
            valid &= _firebaseConfig.ApiKey.IsNotNullOrEmpty();
            valid &= _firebaseConfig.AppId.IsNotNullOrEmpty();

            return valid;
        }
    }
}
