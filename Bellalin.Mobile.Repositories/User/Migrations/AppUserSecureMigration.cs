/*
 * Converts the plain SQLite database into a SQLCipher-encrypted one when the security
 * configuration enables it. Migrate first settles any temp file left by an earlier run, then
 * checks the database file's header; only a file starting with the plain SQLite header is
 * migrated. The migration exports the open database into an attached encrypted temp database,
 * keyed with a 40-character secret from secure storage, and then replaces the original file with
 * it. Errors during export are logged and swallowed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Repositories.User.Migrations 
{
    public class AppUserSecureMigration : Repositories.Migrations.IRepositoryMigration
    {
        private const string TemporaryDatabaseName = "AppUserSecureMigrationTemp.sql";
        /// <summary>
        /// Plain SQLite files begin with the text "SQLite format 3" and SQLCipher-encrypted files
        /// do not, so this prefix tells the two apart.
        /// </summary>
        private const string NonSecureIndicator = "SQLite format";
        private const string DataStoreKeyItemName = "DataStoreKeySecureStorageItemName";

        private readonly ISecureStorage _secureStorage;
        private readonly INativeSqliteConnectionFactory _connectionFactory;
        private readonly ICryptoRandomGenerator _randomGenerator;
        private readonly DatabaseConfiguration _databaseConfiguration;
        private readonly SecurityConfiguration _securityConfiguration;

        public AppUserSecureMigration(ISecureStorage secureStorage, INativeSqliteConnectionFactory connectionFactory, ICryptoRandomGenerator cryptoRandomGenerator, DatabaseConfiguration databaseConfiguration, SecurityConfiguration securityConfiguration)
        {
            _secureStorage = secureStorage;
            _connectionFactory = connectionFactory;
            _randomGenerator = cryptoRandomGenerator;
            _databaseConfiguration = databaseConfiguration;
            _securityConfiguration = securityConfiguration;
        }

        public async Task Migrate()
        {
            // When IsSecure is false nothing runs, not even the cleanup of a leftover temp file.
            if (_securityConfiguration.IsSecure)
            {
                // Restores or removes a temp file left by an interrupted run, so the export starts
                // from an empty target.
                CleanupPreviousMigration();

                if(IsDatabaseNonSecure())
                {
                    await StartFreshMigration();
                }
            }
        }

        private bool IsDatabaseNonSecure()
        {
            var result = false;
            // The value from GetConnectionString is used directly as a file path, here and in the
            // methods below.
            var existingDatabaseConnectionString = _connectionFactory.GetConnectionString(_databaseConfiguration.DatabaseFileName);

            if (File.Exists(existingDatabaseConnectionString))
            {
                // ToList reads every line of the file, though only the first is checked. A missing
                // file yields false, so no migration runs.
                var fileHeaderLines = File.ReadLines(existingDatabaseConnectionString).ToList();
                result = fileHeaderLines.Count > 0 && fileHeaderLines[0].StartsWith(NonSecureIndicator, StringComparison.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Reuses a stored key when there is one. This matters because a temp file promoted by
        /// CleanupPreviousMigration was encrypted with that key. Otherwise it generates 40
        /// characters from digits, letters and special characters.
        /// </summary>
        private async Task<string> GetDataStoreKey()
        {
            var key = string.Empty;

            if (_secureStorage.IsItemStored(DataStoreKeyItemName))
            {
                key = await _secureStorage.Get<string>(DataStoreKeyItemName, KeySecurityLevel.Default);
            }
            else
            {
                key = _randomGenerator.GenerateRandomSequence(RandomStringCharacterTypes.Number | RandomStringCharacterTypes.LowerCase | RandomStringCharacterTypes.UpperCase | RandomStringCharacterTypes.SpecialCharacter, 40);
                // Stored before the export starts, so the key is kept even if the export fails
                // partway.
                await _secureStorage.CreateOrUpdate(DataStoreKeyItemName, key, KeySecurityLevel.Default);
            }

            return key;
        }

        private async Task StartFreshMigration()
        {
            var connection = default(IAsyncSqlConnection);
            
            try
            {
                var key = await GetDataStoreKey();
                var existingDatabaseConnectionString = _connectionFactory.GetConnectionString(_databaseConfiguration.DatabaseFileName);
                var temporaryDatabaseConnectionString = _connectionFactory.GetConnectionString(TemporaryDatabaseName);
                
                // sqlcipher_export copies schema and data from this connection's main database
                // into the attached one.
                connection = _connectionFactory.CreateNativeSqliteConnection();
                
                // ATTACH with KEY creates the temp file as an encrypted database. The path and key
                // are both embedded as SQL string literals, which is why they are escaped.
                await connection.Execute("ATTACH DATABASE '" + EscapeSqlLiteral(temporaryDatabaseConnectionString) + "' AS secureMigrationTemp KEY '" + EscapeSqlLiteral(key) + "';");
                await connection.Query<object>("SELECT sqlcipher_export('secureMigrationTemp');");
                // Detached before the file swap, so the connection no longer refers to the temp
                // file.
                await connection.Execute("DETACH DATABASE secureMigrationTemp;");

                // The pool is reset before the delete and move, and again in finally whether or
                // not the steps succeed.
                connection.ResetConnectionPool();

                // Delete comes before Move because File.Move throws when the destination already
                // exists.
                File.Delete(existingDatabaseConnectionString);
                File.Move(temporaryDatabaseConnectionString, existingDatabaseConnectionString);
            }
            catch (Exception e)
            {
                // Swallowed, so Migrate returns normally and the app carries on with whichever
                // file is in place.
                Logger.Log("Error performing AppUser Secure Migration", e);
            }
            finally
            {
                connection?.ResetConnectionPool();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits in a SQL string literal, e.g. /a'b becomes
        /// /a''b; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        private void CleanupPreviousMigration()
        {
            var temporaryDatabaseConnectionString = _connectionFactory.GetConnectionString(TemporaryDatabaseName);
            var existingDatabaseConnectionString = _connectionFactory.GetConnectionString(_databaseConfiguration.DatabaseFileName);

            // The original is only deleted after a complete export, so a lone temp file is the only copy.
            if (File.Exists(temporaryDatabaseConnectionString) && !File.Exists(existingDatabaseConnectionString))
            {
                File.Move(temporaryDatabaseConnectionString, existingDatabaseConnectionString);
            }
            else
            {
                // File.Delete does not throw for a missing file, so this also runs safely when no
                // temp file exists. A temp file next to an existing database is an unfinished
                // export and is discarded.
                File.Delete(temporaryDatabaseConnectionString);
            }
        }
    }
}
