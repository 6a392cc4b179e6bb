/*
 * Base class for platform SQLite connection factories: it keeps the DatabaseConfiguration given to
 * its constructor for subclasses, which supply connection creation, existence checks, recycling
 * and connection-string building.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    public abstract class NativeSqliteConnectionFactory : INativeSqliteConnectionFactory
    {
        protected readonly DatabaseConfiguration DatabaseConfiguration;

        public abstract IAsyncSqlConnection CreateNativeSqliteConnection(string key = null);
        public abstract bool DoesDatabaseExist();
        public abstract void RecycleDatabase();
        public abstract string GetConnectionString(string databaseName);

        protected NativeSqliteConnectionFactory(DatabaseConfiguration databaseConfiguration)
        {
            DatabaseConfiguration = databaseConfiguration;
        }
    }
}
