/*
 * Registers the renew-your-policy operation with the dependency container, so requests for
 * IRenewYourPolicyOperation resolve to RenewYourPolicyOperation; the injection configuration
 * argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.ViewModels.Operations.Renew.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IRenewYourPolicyOperation, RenewYourPolicyOperation>();
        }
    }
}
