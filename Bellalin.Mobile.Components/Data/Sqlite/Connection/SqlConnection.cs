using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SQLite;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Thin synchronous wrapper, used inside async transactions.
    /// </summary>
    [ExcludeFromCodeCoverage] // This calls the SQLiteConnection object's methods, so we can't unit test this class. 
    public class SqlConnection : ISqlConnection
    {
        private readonly SQLiteConnection _connection;

        public SqlConnection(SQLiteConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// True only when the library reports the table as newly created, so an existing table gives false.
        /// </summary>
        public bool CreateTable<TModel>() where TModel : new() =>
            _connection.CreateTable<TModel>() == CreateTableResult.Created;

        public int CreateIndex(string tableName, string[] columnNames) =>
            _connection.CreateIndex(tableName, columnNames);

        public IList<TModel> Table<TModel>() where TModel : new() => _connection.Table<TModel>().ToList();

        public int Insert(object item) => _connection.Insert(item);

        /// <summary>
        /// Replaces the row with the same primary key, or inserts a new one if none exists.
        /// </summary>
        public int InsertOrReplace(object item) => _connection.InsertOrReplace(item);

        public int InsertAll(IEnumerable items) => _connection.InsertAll(items);

        public int Update(object item) => _connection.Update(item);

        public int Delete(object item) => _connection.Delete(item);

        /// <summary>
        /// Deletes every row of the mapped table and returns the count.
        /// </summary>
        public int DeleteAll<TModel>() where TModel : new() => _connection.DeleteAll<TModel>();

        public int Execute(string query) => _connection.Execute(query);
        
        public List<T> Query<T>(string query) where T : new() => _connection.Query<T>(query);
    }
}
