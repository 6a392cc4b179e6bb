/*
 * Binds IConnectionChecker to DroidConnectionChecker in the app container with
 * LazyRegisterInstance, unlike the RegisterType calls in the other modules; the checker keeps no
 * state of its own.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Connectivity.Droid;

namespace Bellalin.Mobile.Components.Connectivity.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IConnectionChecker, DroidConnectionChecker>();
        }
    }
}
