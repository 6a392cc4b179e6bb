/*
 * Registers AbTestingService as the implementation of IAbTestingService in the app container. The
 * injection configuration argument is accepted but not read.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.AbTesting.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IAbTestingService, AbTestingService>();
        }
    }
}
