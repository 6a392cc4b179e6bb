/*
 * RunInTransaction hands its action this synchronous connection. Besides the basic table
 * operations, it offers index creation, insert-or-replace and delete-all, none of which the async
 * interface has.
 */
using System.Collections;
using System.Collections.Generic;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Synchronous SQLite connection, as handed to work run inside a transaction.
    /// </summary>
    public interface ISqlConnection
    {
        bool CreateTable<TModel>() where TModel : new();

        int CreateIndex(string tableName, string[] columnNames);

        IList<TModel> Table<TModel>() where TModel : new();

        int Insert(object item);

        int InsertOrReplace(object item);

        int InsertAll(IEnumerable items);

        int Update(object item);

        int Delete(object item);

        int DeleteAll<TModel>() where TModel : new();

        int Execute(string query);

        List<T> Query<T>(string query) where T : new();
    }
}
