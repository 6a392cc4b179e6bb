/*
 * Registers the Android analytics, A/B testing and user feedback implementations in the app
 * container, so that resolving each of those interfaces returns its Droid type.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Droid.Analytics;

namespace Bellalin.Mobile.Components.Analytics.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IAnalyticsComponent, DroidAnalyticsComponent>();
            container.RegisterType<IAbTestingComponent, DroidAdobeAbTestingComponent>();
            container.RegisterType<IUserFeedbackComponent, DroidUserFeedbackComponent>();
        }
    }
}
