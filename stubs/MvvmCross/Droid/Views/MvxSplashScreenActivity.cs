// Stand-in for MvvmCross (not served here): the launcher activity that runs MvvmCross setup and then the
// app start, which opens the first view model's view.
using System;
using System.Threading.Tasks;
using Android.OS;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        protected const int NoContent = 0;

        private readonly int _resourceId;
        private Bundle _bundle;

        protected MvxSplashScreenActivity(int resourceId = NoContent)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            _bundle = bundle;
            // Setup (IoC, the App, the views) runs here, before the activity's own view model is looked for.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(global::Android.App.Application.Context ?? this).EnsureInitialized();
            base.OnCreate(bundle);

            if (_resourceId != NoContent)
                SetContentView(_resourceId);
        }

        /// <summary>
        /// Once the splash shows, the app start runs off the UI thread (its first navigation posts the view's
        /// start back to the UI thread); a start that already ran leaves the splash to finish.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (IsFinishing)
                return;

            if (!Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var appStart))
                return;

            if (appStart.IsStarted)
            {
                Finish();
                return;
            }

            var hint = GetAppStartHint(_bundle);
            Task.Run(() => appStart.StartAsync(hint)).ContinueWith(
                t => Console.Error.WriteLine($"[mvx] app start failed: {t.Exception?.GetBaseException()}"),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        protected virtual object GetAppStartHint(object hint = null) => null;
    }
}
