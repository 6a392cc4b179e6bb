/*
 * Wraps a sqlite-net SQLiteAsyncConnection behind IAsyncSqlConnection by turning each method into
 * one awaited library call, sometimes reshaping the result. Table creation and dropping report
 * success as booleans, and table reads are materialised into lists. Transactions give the caller a
 * synchronous SqlConnection wrapped around the transaction's own connection rather than this async
 * one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    // This calls the SQLiteAsyncConnection object's methods, so we can't unit test this class.
    [ExcludeFromCodeCoverage]
    public class AsyncSqlConnection : IAsyncSqlConnection
    {
        private readonly SQLiteAsyncConnection _connection;

        public AsyncSqlConnection(SQLiteAsyncConnection connection)
        {
            _connection = connection;
        }

        public async Task<bool> CreateTable<TModel>() where TModel : new()
        {
            var result = await _connection.CreateTableAsync<TModel>();
            // A newly created table and a migrated table both count as success.
            return result == CreateTableResult.Created || result == CreateTableResult.Migrated;
        }

        public async Task<bool> DropTable<TModel>() where TModel : new() =>
            await _connection.DropTableAsync<TModel>() > 0;

        public async Task<IList<TModel>> Table<TModel>() where TModel : new() =>
            await _connection.Table<TModel>().ToListAsync();

        public async Task<IList<TModel>> Table<TModel>(Expression<Func<TModel, bool>> predicate) where TModel : new() =>
            await _connection.Table<TModel>().Where(predicate).ToListAsync();

        public async Task<int> Insert(object item) => await _connection.InsertAsync(item);

        public async Task<int> InsertAll(IEnumerable items) => await _connection.InsertAllAsync(items);
        
        public async Task<int> Update(object item) => await _connection.UpdateAsync(item);

        public async Task<int> Delete(object item) => await _connection.DeleteAsync(item);
        
        public async Task<int> Execute(string sql) => await _connection.ExecuteAsync(sql);

        public async Task<T> ExecuteScalar<T>(string sql, params object[] args) => await _connection.ExecuteScalarAsync<T>(sql, args);

        public async Task<IList<T>> Query<T>(string sql) where T : new() => await _connection.QueryAsync<T>(sql);

        public async Task RunInTransaction(Action<ISqlConnection> action)
        {
            // The action runs on the library's synchronous connection for the transaction, so work
            // inside it must go through the ISqlConnection it receives and not through this async
            // wrapper.
            await _connection.RunInTransactionAsync(connForTransaction => action(new SqlConnection(connForTransaction)));
        }

        /// <summary>
        /// ResetPool is static, so this affects every pooled SQLiteAsyncConnection in the process
        /// and not just _connection.
        /// </summary>
        public void ResetConnectionPool() => SQLiteAsyncConnection.ResetPool();
    }
}
