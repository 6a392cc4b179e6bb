/*
 * Registers SharedPreferencesStore as the IKeyValueStore implementation; every store instance
 * reads the same default shared preferences of the app, whatever lifetime the container uses.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Data.KeyValue.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IKeyValueStore, SharedPreferencesStore>();
        }
    }
}
