using Android.App;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Analytics;
using MvvmCross.Platforms.Android.Core;

namespace Bellalin.Mobile.Application.Support.Mvx.Droid.Setup
{
    /// <summary>
    /// Checks if the App Engine has been loaded and loads it if not.
    /// </summary>
    public static class AppEngineLoader
    {
        /// <summary>
        /// Ensures that the AppEngine has been correctly instantiated.
        /// </summary>
        public static void EnsureAppEngineIsAvailable()
        {
            // Setup only runs when no engine instance exists yet, so repeated calls skip the
            // singleton work.
            if (AppEngine.EngineInstance == null)
            {
                // The AppEngine is instantiated by the setup singleton, so this guarantees that the singleton is available.
                MvxAndroidSetupSingleton singleton = MvxAndroidSetupSingleton.EnsureSingletonAvailable(Android.App.Application.Context);
                // EnsureInitialized must finish before the container is queried below, because the
                // analytics component and its configuration are resolved from it.
                singleton.EnsureInitialized();
            }
            
            //Initialise analytics with its configuration.
            IAnalyticsComponent anl = AppContainerProxy.Instance.GetInstance<IAnalyticsComponent>();
            // Analytics is initialised on every call, even when the engine was already loaded, so
            // it may run more than once.
            anl.Initialize(AppContainerProxy.Instance.GetInstance<Application.Support.Configuration.Models.AnalyticsConfiguration>());
        }
        
    }
}
