/*
 * Registers DpaNotificationEventProcessor as the implementation of IDpaNotificationEventProcessor
 * with the app container.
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
            container.RegisterType<IDpaNotificationEventProcessor, DpaNotificationEventProcessor>();
        }
    }
}
