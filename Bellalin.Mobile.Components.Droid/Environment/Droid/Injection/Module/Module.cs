/*
 * Registers the four Android environment readers, covering app info, app state, device info and
 * network info, against their shared interfaces in the container.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Environment.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IAppInfo, DroidAppInfo>();
            container.RegisterType<IAppState, DroidAppState>();
            container.RegisterType<IDeviceInfo, DroidDeviceInfo>();
            container.RegisterType<INetworkInfo, DroidNetworkInfo>();
        }
    }
}
