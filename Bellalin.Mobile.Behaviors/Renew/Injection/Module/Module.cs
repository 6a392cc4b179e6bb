/*
 * Registers the renew web journey behavior with the app container, so resolving
 * IRenewWebJourneyBehavior yields a RenewWebJourneyBehavior.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Renew.Injection.Module
{
    /// <summary>
    /// Module for Renew injection
    /// </summary>
    public class Module : IModule
    {
        /// <inheritdoc />
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // The injection configuration is ignored, so registration is the same with or without
            // one.
            container.RegisterType<IRenewWebJourneyBehavior, RenewWebJourneyBehavior>();
        }
    }
}
