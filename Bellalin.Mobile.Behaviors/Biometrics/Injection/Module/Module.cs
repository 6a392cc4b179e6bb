/*
 * Registers BiometricsBehavior as the IBiometricsBehavior implementation through the container's
 * LazyRegisterInstance.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.Biometrics.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IBiometricsBehavior, BiometricsBehavior>();
        }
    }
}
