/*
 * Registers the Android connection factory for INativeSqliteConnectionFactory, so shared data code
 * gets database paths under this app's folders; the container has to supply the
 * DatabaseConfiguration the constructor needs.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Bellalin.Mobile.Components.Data.Sqlite.Droid.Connection;

namespace Bellalin.Mobile.Components.Data.Sqlite.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<INativeSqliteConnectionFactory, DroidSqliteConnectionFactory>();
        }
    }
}
