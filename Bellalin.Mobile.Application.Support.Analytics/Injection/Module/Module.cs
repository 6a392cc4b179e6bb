/*
 * Registers the analytics services with the app container. The tracker and the configuration are
 * registered only when the container cannot already resolve them, so anything registered earlier
 * takes precedence. The session data store is registered lazily, and the context provider gets a
 * lazy resolver.
 */
using Bellalin.Mobile.Application.Support.Analytics.Context;
using Bellalin.Mobile.Application.Support.Analytics.Session;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Support.Analytics.Injection.Module
{
    public class Module : Bellalin.Mobile.Application.Support.Injection.Module.IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            if (!container.CanResolve<IAnalyticsTracker>())
            {
                container.RegisterType<IAnalyticsTracker, AnalyticsTracker>();
            }

            container.LazyRegisterInstance<ISessionDataStore, SessionDataStore>();

            var analyticsConfigResolveable = container.CanResolve<AnalyticsConfiguration>();
            
            if (!analyticsConfigResolveable)
            {
                // Fallback so that the interpreters and the context provider, which take
                // AnalyticsConfiguration in their constructors, can still be built. Their values
                // are whatever the parameterless constructor sets.
                container.RegisterInstance(new AnalyticsConfiguration());    
            }

            container.RegisterLazyResolver<IAnalyticsContextProvider>();
        }
    }
}
