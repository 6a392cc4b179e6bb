/*
 * Registers DroidSimpleNavigator with the app container as the implementation of ISimpleNavigator,
 * through the container's lazy instance registration.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.Views.Droid.Mvx.Navigation.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null) => 
            container.LazyRegisterInstance<ISimpleNavigator, DroidSimpleNavigator>();
    }
}
