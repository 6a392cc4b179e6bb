/*
 * Registers NotificationsBehavior as the implementation of INotificationsBehavior in the app
 * container. The optional injection configuration is not read by this registration.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Notifications.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
                                          InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<INotificationsBehavior, NotificationsBehavior>();
        }
    }
}
