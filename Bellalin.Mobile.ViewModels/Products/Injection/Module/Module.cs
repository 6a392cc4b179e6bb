/*
 * Registers the products view models with the dependency container.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Products.Claim;

namespace Bellalin.Mobile.ViewModels.Products.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
        {
            // Binds IHomeClaimChildViewModel to HomeClaimChildViewModel, so resolving the
            // interface yields the home claim child view model.
            container.RegisterType<IHomeClaimChildViewModel, HomeClaimChildViewModel>();
        }
    }
}
