/*
 * Registers the marketing and communication preference behaviors against their interfaces in the
 * app container, so that consumers receive them through injection.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Behaviors.Preferences;

namespace Bellalin.Mobile.Behaviors.Preferences.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Both behaviors use RegisterType, whereas the quote module registers its journey
            // behaviors through LazyRegisterInstance.
            container.RegisterType<IMarketingPreferencesBehavior, MarketingPreferencesBehavior>();
            container.RegisterType<ICommunicationPreferencesBehavior, CommunicationPreferencesBehavior>();
        }
    }
}
