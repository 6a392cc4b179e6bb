using System;
using System.IO;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Injection.Module;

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

        public static IAppContainer CreateContainer(params IModule[] modules)
        {
            var container = new AutofacAppContainer();
            AppContainerProxy.Destroy();
            AppContainerProxy.Create(container);
            container.RegisterInstance<IAppContainer>(container);
            var injectionConfiguration = new InjectionConfiguration();
            container.RegisterInstance(injectionConfiguration);
            foreach (var module in modules)
            {
                module.RegisterWithContainer(container, injectionConfiguration);
            }

            return container;
        }
    }
}
