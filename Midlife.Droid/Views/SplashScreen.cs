/*
 * Launcher activity with the splash theme, also reachable through a browsable VIEW intent, built
 * on the MvvmCross splash base. On create it makes sure the app engine is available and starts
 * Qualtrics if its configuration is registered. It closes itself when it is not the root of its
 * task.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Mvx.Droid.Setup;
using Com.Qualtrics.Digital;
using MvvmCross.Platforms.Android.Views;

namespace Midlife.Droid.Views
{
    [Activity(
        Label = "Mid-Life MOT",
        Theme = "@style/Theme.Splash",
        MainLauncher = true,
        NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait
    )]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, 
        Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable })]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen() : base(0)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            AppEngineLoader.EnsureAppEngineIsAvailable();

            InitializeUserFeedbackAnalytics();

            // When launched into a task that already holds activities, the splash finishes instead
            // of staying on top of them.
            if (!IsTaskRoot)
            {
                Finish();
            }
        }

        /// <summary>
        /// Initializes the Android-specific aspects of the Qualtricks analytics package.
        /// </summary>
        private void InitializeUserFeedbackAnalytics()
        {
            // TryGetInstance returns false when no QualtricsConfiguration is registered, and
            // initialization is then skipped. Otherwise the activity is passed as the context.
            if (AppContainerProxy.Instance.TryGetInstance(out QualtricsConfiguration qualtricsConfig))
            {
                Qualtrics.Instance().
                    Initialize(qualtricsConfig.BrandId, 
                        qualtricsConfig.ZoneId,
                        qualtricsConfig.InterceptId, 
                        this);
            }
        }
    }
}
