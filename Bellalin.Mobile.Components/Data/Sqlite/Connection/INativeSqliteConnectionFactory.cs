namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Opens the platform's SQLite database file.
    /// </summary>
    public interface INativeSqliteConnectionFactory
    {
        IAsyncSqlConnection CreateNativeSqliteConnection(string key = null);

        bool DoesDatabaseExist();

        void RecycleDatabase();

        string GetConnectionString(string databaseName);
    }
}
