/*
 * Registers the configuration-change behavior with the container only while developer mode is
 * active, binding the interface to the version that stores changes in a DeveloperModeConfigChanges
 * record; otherwise this module registers nothing.
 */
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Repositories.Models.Developer;

namespace Bellalin.Mobile.Behaviors.Developer.Injection
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            DeveloperMode.IfActive(() =>
            {
                container.RegisterType<IConfigurationChangeBehavior, 
                                       ConfigurationChangeBehavior<DeveloperModeConfigChanges>>();
            });
        }
    }
}
