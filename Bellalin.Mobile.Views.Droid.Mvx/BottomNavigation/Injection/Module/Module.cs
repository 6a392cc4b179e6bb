/*
 * Registers MvxFragmentFactory with the app container as the implementation of
 * IMvxFragmentFactory.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Reflection;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(
            IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // The navigation hub view resolves this interface from the container in OnCreate, so
            // this registration has to happen before any hub view is created.
            container.RegisterType<IMvxFragmentFactory, MvxFragmentFactory>();
        }
    }
}
