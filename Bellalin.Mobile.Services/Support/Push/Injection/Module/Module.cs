/*
 * Injection module that binds IDpaNotificationEventProcessor to DpaNotificationEventProcessor in
 * the app container.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.Support.Push.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // No lifetime is given here, so the container's default applies, and the configuration
            // argument is unused.
            container.RegisterType<IDpaNotificationEventProcessor, DpaNotificationEventProcessor>();
        }
    }
}
