/*
 * Wraps a single lazily opened SQLite connection behind generic CRUD, schema-version and raw-query
 * operations. Each operation first ensures the connection exists, opening it under a lock. When
 * security is configured, the encryption key is taken from or saved to secure storage. Every
 * SQLiteException is checked for corruption, which resets the connection, recycles the database
 * and deletes the stored key; it is then logged and rethrown as DataStoreException. Other
 * exceptions pass through unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using SQLite;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    public class SqliteDataStore : IDataStore, ISqlite
    {
        #region Members

        /// <summary>
        /// Secure-storage item name under which the database key is kept.
        /// </summary>
        private const string DataStoreKeySecureStorageItemName = "DataStoreKeySecureStorageItemName";

        /// <summary>
        /// Null until first use and again after ResetConnection; written only while holding
        /// _connectionCreationLock.
        /// </summary>
        private IAsyncSqlConnection _connection;
        private readonly object _connectionCreationLock;
        private readonly IDataStoreDependencyProvider _dependencyProvider;
        private readonly SecurityConfiguration _securityConfiguration;

        #endregion

        #region Construction

        public SqliteDataStore(IDataStoreDependencyProvider dependencyProvider, SecurityConfiguration securityConfiguration)
        {
            _dependencyProvider = dependencyProvider;
            _securityConfiguration = securityConfiguration;
            _connectionCreationLock = new object();
        }

        #endregion

        #region IDataStore

        public async Task<bool> Create<T>() where T : new()
        {
            try
            {
                CreateConnection();
                return await _connection.CreateTable<T>();
            }
            catch (SQLiteException exception)
            {
                // Runs before logging so a corrupt database is recycled even though this call
                // still fails with DataStoreException.
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception creating table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        /// <summary>
        /// The insert runs only if CreateTable reports true, and the result is true only when the
        /// insert affects at least one row.
        /// </summary>
        public async Task<bool> Create<T>(T item) where T : new()
        {
            try
            {
                CreateConnection();
                bool result = await _connection.CreateTable<T>();
                if (result)
                    result = await _connection.Insert(item) > 0;

                return result;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception creating and inserting into table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> Create<T>(IList<T> itemList) where T : new()
        {
            try
            {
                CreateConnection();
                bool createResult = await _connection.CreateTable<T>();
                bool insertResult = false;
                if (createResult)
                {
                    int numberInserted = await _connection.InsertAll(itemList);
                    // True only when every item was inserted: 3 items with 3 inserted gives true,
                    // 2 inserted gives false, and an empty list gives true.
                    insertResult = numberInserted == itemList.Count;
                }
                return insertResult;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception inserting list into table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<IList<T>> Read<T>() where T : new()
        {
            try
            {
                CreateConnection();
                return await _connection.Table<T>();
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception reading all from table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<IList<T>> Read<T>(Expression<Func<T, bool>> predicate) where T : new()
        {
            try
            {
                CreateConnection();
                // The predicate result is materialized into a list.
                return (await _connection.Table(predicate)).ToList();
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception reading from table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> Update<T>(T item) where T : new()
        {
            try
            {
                CreateConnection();
                // True only when at least one row was updated.
                return await _connection.Update(item) > 0;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception updating table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> Delete<T>() where T : new()
        {
            try
            {
                CreateConnection();
                // Drops the whole table for T rather than removing rows.
                return await _connection.DropTable<T>();
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception dropping from table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> Delete<T>(T item) where T : new()
        {
            try
            {
                CreateConnection();
                return await _connection.Delete(item) > 0;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception deleting from table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }
        
        public async Task<bool> Delete<T>(IList<T> itemList) where T : new()
        {
            try
            {
                CreateConnection();
                bool success = true;
                // Each item is deleted by its own call, so items deleted before a thrown exception
                // stay deleted.
                foreach(T item in itemList)
                {
                    int result = await _connection.Delete(item);
                    // A miss does not stop the loop: deleting items A, B, C where B is absent
                    // deletes A and C and returns false.
                    success &= result > 0;
                }
                return success;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception deleting list from table: {typeof(T)}";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }
        #endregion

        #region ISqlite

        public async Task<bool> Inspect(int requiredVersion, Func<ISqlConnection, int, bool> migration)
        {
            try
            {
                CreateConnection();
                bool success = false;
                // user_version is SQLite's application-defined integer header field, used here as
                // the schema version.
                int currentVersion = await _connection.ExecuteScalar<int>("PRAGMA user_version");
                // When the database is already at or above the required version, nothing runs and
                // false is returned.
                if (requiredVersion > currentVersion)
                {
                    await _connection.RunInTransaction((ISqlConnection connForTransaction) =>
                    {
                        // The migration gets the transaction's connection and the version it is
                        // migrating from; with current 2 and required 3 it calls migration(conn,
                        // 2).
                        success = migration.Invoke(connForTransaction, currentVersion);
                    });

                    // The version is written after the transaction and only if the migration
                    // returned true, so a failed migration is attempted again on the next Inspect.
                    if (success)
                    {
                        await _connection.Execute($"PRAGMA user_version={requiredVersion}");
                    }
                }

                return success;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception during database inspection";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> CheckTableExists(string tableName)
        {
            try
            {
                CreateConnection();
                // The name is bound as a parameter; a null name matches nothing.
                int matchingTables = await _connection.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = ?", tableName);
                // True when at least one table of that name exists in sqlite_master.
                return matchingTables > 0;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception during database operation";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> DropTable(string tableName)
        {
            try
            {
                CreateConnection();

                // The name is wrapped in double quotes with embedded quotes doubled, so my"table
                // becomes "my""table"; a null name yields an empty quoted name.
                int numberOfRowsAffected = await _connection.Execute("DROP TABLE IF EXISTS \"" + tableName?.Replace("\"", "\"\"") + "\"");

                // True only when Execute reports at least one affected row.
                return numberOfRowsAffected >= 1;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);
                string exceptionMessage = $"Exception during database operation";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<bool> ExecuteSql(string tableName, params string[] whereArguments)
        {
            try
            {
                CreateConnection();

                // Conditions are joined with AND. For example, ("Users", "Id = 1", "Active = 1")
                // builds SELECT COUNT(*) FROM Users WHERE Id = 1 AND Active = 1, and no conditions
                // leaves out WHERE.
                string whereClause = whereArguments.Any() ? " WHERE " + whereArguments.Aggregate((current, next) => current + " AND " + next) : string.Empty;

                // The table name and conditions are inserted as given, without quoting or
                // parameters.
                int matchingRows = await _connection.ExecuteScalar<int>("SELECT COUNT(*) FROM " + tableName + whereClause);

                // True when at least one row matches.
                return matchingRows > 0;
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);

                string exceptionMessage = $"Exception during database operation";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        public async Task<IList<T>> ExecuteQuery<T>(string queryString) where T : new()
        {
            try
            {
                CreateConnection();

                // The query text is run as given, with result columns mapped onto T.
                return await _connection.Query<T>(queryString);
            }
            catch (SQLiteException exception)
            {
                ConsiderRecyclingDatabase(exception);

                string exceptionMessage = $"Exception during database operation";
                Logger.Log(exceptionMessage, exception);
                throw new DataStoreException(exceptionMessage, exception);
            }
        }

        /// <summary>
        /// Taking the creation lock keeps a reset from interleaving with CreateConnection; the next
        /// operation opens a fresh connection and reads the key again.
        /// </summary>
        public void ResetConnection()
        {
            lock (_connectionCreationLock)
            {
                _connection?.ResetConnectionPool();
                _connection = null;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the connection is open,
        /// and the inner test stops two threads that both saw null from each opening a connection.
        /// </summary>
        private void CreateConnection()
        {
            if (_connection == null)
            {
                lock (_connectionCreationLock)
                {
                    if (_connection == null)
                    {
                        // The async key lookup is waited on synchronously while the lock is held,
                        // so callers block until secure storage answers.
                        string key = GetDatabaseKey().GetAwaiter().GetResult();
                        // The key can be null, and it is passed to the factory as is.
                        _connection = _dependencyProvider.GetConnectionFactory().CreateNativeSqliteConnection(key);
                    }
                }
            }
        }

        /// <summary>
        /// There are four outcomes. Without IsSecure the key is null, and a stored key is read
        /// back. With no stored key and no database file, a new key is generated and stored. With
        /// no stored key but an existing database, null is returned.
        /// </summary>
        private async Task<string> GetDatabaseKey()
        {
            string key = null;
            if (_securityConfiguration.IsSecure)
            {
                ISecureStorage secureStorage = _dependencyProvider.GetSecureStorage();
                ICryptoRandomGenerator cryptoGenerator = _dependencyProvider.GetCryptoRandomGenerator();

                if (secureStorage.IsItemStored(DataStoreKeySecureStorageItemName))
                {
                    // Internal level is used both to store and to read this key, and Get returns
                    // null if the key cannot be retrieved.
                    key = await secureStorage.Get<string>(DataStoreKeySecureStorageItemName, KeySecurityLevel.Internal);
                }
                else
                {
                    INativeSqliteConnectionFactory connectionFactory = _dependencyProvider.GetConnectionFactory();
                    if (!connectionFactory.DoesDatabaseExist())
                    {
                        // Forty characters drawn from lower case, upper case, digit and special
                        // character sets.
                        key = cryptoGenerator.GenerateRandomSequence(
                            RandomStringCharacterTypes.LowerCase | RandomStringCharacterTypes.UpperCase | RandomStringCharacterTypes.Number | RandomStringCharacterTypes.SpecialCharacter, 40);

                        // Saved before the connection opens so later launches read the same key.
                        await secureStorage.CreateOrUpdate(DataStoreKeySecureStorageItemName, key, KeySecurityLevel.Internal);
                    }
                }
            }
            return key;
        }

        // SQLITE_CORRUPT    26   The database disk image is malformed.
        private void ConsiderRecyclingDatabase(SQLiteException exception)
        {
            // Only corruption triggers recycling; any other SQLite error leaves connection,
            // database and key in place.
            if (exception.Result == SQLite3.Result.Corrupt)
            {
                // Dropping the connection first means the next operation opens against the
                // recycled database instead of reusing the old connection.
                ResetConnection();
                _dependencyProvider.GetConnectionFactory().RecycleDatabase();
                // With the key deleted, the next connection follows GetDatabaseKey's no-stored-key
                // path, generating a fresh key only if the database file no longer exists.
                _dependencyProvider.GetSecureStorage().Delete(DataStoreKeySecureStorageItemName);
            }
        }

        #endregion
    }
}
