/*
 * Registers CustomerMessagesResponseMapper as the ICustomerMessagesResponseMapper implementation
 * through RegisterType, unlike the LazyRegisterInstance calls used for the location services.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.Support.Messages.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null) =>
            container.RegisterType<ICustomerMessagesResponseMapper, CustomerMessagesResponseMapper>();
    }
}
