/*
 * Passes the registration of the Wiremock start-up process to DeveloperMode.IfActive and registers
 * it under its own name, which keeps it apart from other IAppEngineStartUpProcess registrations.
 */
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.Developer.Injection.Module
{
    public class Module : IModule
    {
        #region Interface Implementations

        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            DeveloperMode.IfActive(() => 
            {
                container.RegisterType<IAppEngineStartUpProcess, WiremockSupportStartUpProcess>(
                    "WiremockSupportStartUpProcess");
            });
        }

        #endregion
    }
}
