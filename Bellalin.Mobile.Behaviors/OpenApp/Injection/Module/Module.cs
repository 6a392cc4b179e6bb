/*
 * Registers the open-app behavior with the app container, so anything resolving IOpenAppBehavior
 * receives an OpenAppBehavior built from its constructor dependencies.
 */
using Bellalin.Mobile.Application.Support;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.OpenApp.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IOpenAppBehavior, OpenAppBehavior>();
        }
    }
}
