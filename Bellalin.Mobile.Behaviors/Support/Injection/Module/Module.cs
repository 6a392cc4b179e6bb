/*
 * Registers PolicySupportBehavior with the app container as the implementation of
 * IPolicySupportBehavior when this module is loaded.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Support.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
            => container.RegisterType<IPolicySupportBehavior, PolicySupportBehavior>();
    }
}
