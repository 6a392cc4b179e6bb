/*
 * Registers the data layer with the app container. One SqliteDataStore instance serves both
 * IDataStore and ISqlite, and secure storage and migration operations are registered as types. The
 * module also acts as the data store's dependency provider. It resolves the connection factory,
 * secure storage and random generator from the container only when asked, so these must be
 * registered by the time the database is first used rather than at registration.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Bellalin.Mobile.Components.Data.Secure;

namespace Bellalin.Mobile.Components.Data.Injection.Module
{
    public class Module : IModule, IDataStoreDependencyProvider
    {
        #region Members

        private IAppContainer _container;

        #endregion

        #region IModule

        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Must be set before the provider methods run, since each resolves through it.
            _container = container;
            SqliteDataStore sqliteDatabase = new SqliteDataStore(this, _container.Resolve<SecurityConfiguration>());
            container.RegisterInstance<IDataStore>(sqliteDatabase);
            container.RegisterInstance<ISqlite>(sqliteDatabase);
            container.RegisterType<ISecureStorage, SecureStorage>();
            container.RegisterType<ISqlMigrationOperations, SqlMigrationOperations>();
        }
        #endregion

        #region IDataStoreDependencyProvider

        public INativeSqliteConnectionFactory GetConnectionFactory()
        {
            return _container.Resolve<INativeSqliteConnectionFactory>();
        }

        public ISecureStorage GetSecureStorage()
        {
            return _container.Resolve<ISecureStorage>();
        }

        public ICryptoRandomGenerator GetCryptoRandomGenerator()
        {
            return _container.Resolve<ICryptoRandomGenerator>();
        }
        #endregion
    }
}
