using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Midlife.Tests.Data;

namespace Midlife.Tests.Droid
{
    /// <summary>
    /// Gives the Android stand-in a running application over a fresh data directory, and fills a
    /// container with the modules the Android side and the core register, as the app's setup does.
    /// </summary>
    public static class DroidTestHost
    {
        public static void StartAndroid(Android.App.Application application = null)
        {
            AndroidHost.DataDirectory = Path.Combine(Path.GetTempPath(), "midlife-droid-" + Guid.NewGuid());
            AndroidHost.Application = application ?? new Android.App.Application();
        }

        public static IAppContainer CreateContainer(params IModule[] modules) =>
            DataTestHost.CreateContainer(new InjectionConfiguration(), modules);

        /// <summary>Runs the UI thread's queue until the condition gives a value (or the seconds pass).</summary>
        public static T RunUntil<T>(Func<T> condition, int seconds = 20) where T : class
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(seconds))
            {
                AndroidHost.MainContext.Drain();
                var value = condition();
                if (value != null) return value;
                Thread.Sleep(20);
            }

            throw new TimeoutException($"nothing came in {seconds} seconds; on top: " + AndroidHost.CurrentActivity?.GetType().Name);
        }
    }
}
