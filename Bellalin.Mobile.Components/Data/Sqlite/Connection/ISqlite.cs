using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Direct SQLite operations on the app's database: schema version, tables and queries.
    /// </summary>
    public interface ISqlite
    {
        Task<bool> Inspect(int requiredVersion, Func<ISqlConnection, int, bool> migration);

        Task<bool> CheckTableExists(string tableName);

        Task<bool> DropTable(string tableName);

        Task<bool> ExecuteSql(string tableName, params string[] whereArguments);

        Task<IList<T>> ExecuteQuery<T>(string queryString) where T : new();

        void ResetConnection();
    }
}
