/*
 * Works out where the SQLite database file lives on Android and builds async connections to it,
 * with DatabaseConfiguration coming from the base NativeSqliteConnectionFactory.
 * GetConnectionString is the one source of the path: creating a connection, checking for the file
 * and deleting it all call it, so all three agree on the folder that IsExternal selects.
 */
using Android.Content;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using SQLite;
using System;
using System.IO;

namespace Bellalin.Mobile.Components.Data.Sqlite.Droid.Connection
{
    /// <summary>
    /// Builds SQLite connections and manages the database file in either the app's files folder or
    /// external files.
    /// </summary>
    public class DroidSqliteConnectionFactory : NativeSqliteConnectionFactory
    {
        public DroidSqliteConnectionFactory(DatabaseConfiguration databaseConfiguration) : base(databaseConfiguration)
        {
        }

        /// <summary>
        /// The key, when given, goes into SQLiteConnectionString as the connection key; null opens
        /// the file without one.
        /// </summary>
        public override IAsyncSqlConnection CreateNativeSqliteConnection(string key = null)
        {
            var option = new SQLiteConnectionString(
                GetConnectionString(DatabaseConfiguration.DatabaseFileName),
                DatabaseConfiguration.StoreTimeAsTicks,
                key
            );

            var sqliteAsyncConnection = new SQLiteAsyncConnection(option);
            return new AsyncSqlConnection(sqliteAsyncConnection);
        }

        public override bool DoesDatabaseExist() => File.Exists(GetConnectionString(DatabaseConfiguration.DatabaseFileName));

        /// <summary>
        /// Deletes only the database file itself, and does nothing when the file is absent.
        /// </summary>
        public override void RecycleDatabase()
        {
            if (DoesDatabaseExist())
            {
                File.Delete(GetConnectionString(DatabaseConfiguration.DatabaseFileName));
            }
        }

        /// <summary>
        /// Despite its name, this joins the name to a folder rather than building a connection
        /// string: with IsExternal false and "app.db", the result is the FilesDir path plus
        /// "/app.db". If the external files folder is unavailable, dirPath is null and Path.Combine
        /// throws ArgumentNullException.
        /// </summary>
        public override string GetConnectionString(string databaseName)
        {
            string databasePath;
            if (DatabaseConfiguration.IsExternal)
            {
                var context = global::Android.App.Application.Context;
                var dirPath = context.GetExternalFilesDir(null)?.AbsolutePath;
                databasePath = Path.Combine(dirPath, databaseName);
            }
            else
            {
                databasePath = Path.Combine(global::Android.App.Application.Context.FilesDir.AbsolutePath, databaseName);
            }
            return databasePath;
        }
    }
}
