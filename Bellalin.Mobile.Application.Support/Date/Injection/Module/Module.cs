/*
 * Registers the date and time provider and the progress calculator with the app container, so
 * types such as PolicyValidityStateCalculator can receive IDateTimeProvider through their
 * constructors.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Support.Date.Injection.Module
{
    public class Module : Bellalin.Mobile.Application.Support.Injection.Module.IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IDateTimeProvider, DateTimeProvider>();
            container.RegisterType<IDateTimeProgressCalculator, DateTimeProgressCalculator>();
        }
    }
}
