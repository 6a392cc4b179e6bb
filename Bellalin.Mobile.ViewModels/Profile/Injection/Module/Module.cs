/*
 * Registers the six profile address child view models with the app container, pairing each
 * interface with its implementation so the address flow can resolve them by interface. Each
 * RegisterType call names one interface and the concrete class that should satisfy it.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Profile.Help;

namespace Bellalin.Mobile.ViewModels.Profile.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IChangeAddressChildViewModel, ChangeAddressChildViewModel>();
            container.RegisterType<ISelectAddressChildViewModel, SelectAddressChildViewModel>();
            container.RegisterType<IConfirmAddressChildViewModel, ConfirmAddressChildViewModel>();
            container.RegisterType<ICantFindAddressChildViewModel, CantFindAddressChildViewModel>();
            container.RegisterType<IUpdateAddressFailureChildViewModel, UpdateAddressFailureChildViewModel>();
            container.RegisterType<IUpdateAddressSuccessChildViewModel, UpdateAddressSuccessChildViewModel>();
        }
    }
}
