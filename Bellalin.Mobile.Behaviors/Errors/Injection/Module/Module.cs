/*
 * Registers the service-to-domain error mapper with the app container so behaviours can receive it
 * by interface.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Errors.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
                                          InjectionConfiguration injectionConfiguration = null)
        {
            // Anything resolving IServiceToDomainErrorMapper receives a
            // ServiceToDomainErrorMapper.
            container.RegisterType<IServiceToDomainErrorMapper, ServiceToDomainErrorMapper>();
        }
    }
}
