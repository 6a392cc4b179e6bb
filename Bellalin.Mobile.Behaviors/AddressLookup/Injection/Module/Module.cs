/*
 * Registers AddressLookupBehavior as the implementation of IAddressLookupBehavior through the
 * container's lazy instance registration. The injection configuration argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.AddressLookup.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration)
        {
            container.LazyRegisterInstance<IAddressLookupBehavior, AddressLookupBehavior>();
        }
    }
}
