/*
 * Binds IBatteryOptimizationComponent to DroidBatteryOptimizationComponent. Each resolve builds a
 * component that registers its launcher on the top activity in its constructor.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Battery;

namespace Bellalin.Mobile.Components.Droid.Battery.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IBatteryOptimizationComponent, DroidBatteryOptimizationComponent>();
        }
    }
}
