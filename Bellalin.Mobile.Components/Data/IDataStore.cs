/*
 * Every operation is generic over a model type that must have a parameterless constructor, so rows
 * can be created as instances of that type. Create, Read and Delete have overloads that take only
 * the type, with no item or list. Each write returns a boolean rather than the number of rows
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Data
{
    /// <summary>
    /// The app's database: one table per model type. Failures surface as <see cref="DataStoreException"/>.
    /// </summary>
    public interface IDataStore
    {
        Task<bool> Create<T>() where T : new();

        Task<bool> Create<T>(T item) where T : new();

        Task<bool> Create<T>(IList<T> itemList) where T : new();

        Task<IList<T>> Read<T>() where T : new();

        Task<IList<T>> Read<T>(Expression<Func<T, bool>> predicate) where T : new();

        Task<bool> Update<T>(T item) where T : new();

        Task<bool> Delete<T>() where T : new();

        Task<bool> Delete<T>(T item) where T : new();

        Task<bool> Delete<T>(IList<T> itemList) where T : new();
    }
}
