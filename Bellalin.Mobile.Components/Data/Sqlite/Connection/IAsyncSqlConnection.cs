/*
 * Task-returning counterpart of ISqlConnection. Table creation, dropping and reading are typed by
 * a model with a parameterless constructor. Insert, Update and Delete accept any object and return
 * an int, and Execute and Query take raw SQL text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Asynchronous SQLite connection used by the data store.
    /// </summary>
    public interface IAsyncSqlConnection
    {
        Task<bool> CreateTable<TModel>() where TModel : new();

        Task<bool> DropTable<TModel>() where TModel : new();

        Task<IList<TModel>> Table<TModel>() where TModel : new();

        Task<IList<TModel>> Table<TModel>(Expression<Func<TModel, bool>> predicate) where TModel : new();

        Task<int> Insert(object item);

        Task<int> InsertAll(IEnumerable items);

        Task<int> Update(object item);

        Task<int> Delete(object item);

        Task<int> Execute(string sql);

        Task<T> ExecuteScalar<T>(string sql, params object[] args);

        Task<IList<T>> Query<T>(string sql) where T : new();

        /// <summary>
        /// The action receives the synchronous ISqlConnection, so several operations can be grouped
        /// inside one transaction.
        /// </summary>
        Task RunInTransaction(Action<ISqlConnection> action);

        void ResetConnectionPool();
    }
}
