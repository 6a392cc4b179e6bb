/*
 * Registers DroidBiometricSensor with the container as the implementation of IBiometricSensor, so
 * code that asks for the interface gets the Android checks. The injectionConfiguration argument is
 * ignored.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Biometrics.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IBiometricSensor, DroidBiometricSensor>();
        }
    }
}
