/*
 * Binds ILocationOptionNameProvider to DroidLocationOptionNameProvider in the container.
 * injectionConfiguration is accepted but never read.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Permissions;

namespace Bellalin.Mobile.Components.Droid.Permissions.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ILocationOptionNameProvider, DroidLocationOptionNameProvider>();
        }
    }
}
