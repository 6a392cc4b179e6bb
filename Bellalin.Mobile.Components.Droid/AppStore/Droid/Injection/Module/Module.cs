/*
 * Registers DroidAppStoreComponent for IAppStoreComponent; its constructor needs
 * IFirebaseComponent and FirebaseConfiguration, so the container must be able to resolve both.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.AppStore.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IAppStoreComponent, DroidAppStoreComponent>();
        }
    }
}
