/*
 * Binds the Android notification generator and the device notification settings component to their
 * interfaces in the container. Consumers depend only on INotificationGenerator and
 * IDeviceNotificationSettingsComponent. The optional injectionConfiguration parameter is not read.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Notifications.Droid.Injection.Module
{
    public class Module: IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<INotificationGenerator, DroidNotificationGenerator>();
            container.RegisterType<IDeviceNotificationSettingsComponent, DroidDeviceNotificationSettingsComponent>();
        }
    }
}
