/*
 * Registers the calculator interfaces with their implementations in the app container.
 * PolicyValidityStateCalculator and StatusSeverityCalculator need constructor arguments, so the
 * container must also supply IDateTimeProvider and IPolicyValidityStateCalculator.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Support.Calculator.Injection.Module
{
    public class Module : Bellalin.Mobile.Application.Support.Injection.Module.IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IPolicyValidityStateCalculator, PolicyValidityStateCalculator>();
            container.RegisterType<IStatusSeverityCalculator, StatusSeverityCalculator>();
            container.RegisterType<IAgeCalculator, AgeCalculator>();
        }
    }
}
