/*
 * Registers the preferences operation types with the app container.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Maps the toggle cache interface to its concrete class, so the container resolves it
            // wherever a constructor asks for it.
            container.RegisterType<ICommunicationPreferencesToggleCache, CommunicationPreferencesToggleCache>();
            container.RegisterType<IPaperlessPreferencesOperation, PaperlessPreferencesOperation>();
        }
    }
}
