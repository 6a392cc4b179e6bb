using System;
using System.IO;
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
    }
}
