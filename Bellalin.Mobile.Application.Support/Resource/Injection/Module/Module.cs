/*
 * Registers UrlBuilder as the container's implementation of IUriBuilder. The injection
 * configuration argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Resource.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null) =>
            container.RegisterType<IUriBuilder, UrlBuilder>();
    }
}
