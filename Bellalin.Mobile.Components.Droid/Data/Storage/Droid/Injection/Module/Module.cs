/*
 * Maps IDeviceStorage to DroidDeviceStorage, so shared storage checks and internal file paths use
 * Android's data directory and files folder.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Data.Storage.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IDeviceStorage, DroidDeviceStorage>();
        }
    }
}
