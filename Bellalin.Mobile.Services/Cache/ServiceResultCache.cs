/*
 * Holds service results in two separate stores: a concurrent dictionary addressed by string key,
 * and a list searched with predicates over results of one type. The key-based methods only use the
 * dictionary and the predicate-based methods only use the list, so a result written one way is
 * found only by the same kind of lookup. Every list access takes _listLock, because List is not
 * thread-safe. Purge empties both stores.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Bellalin.Mobile.Services.Cache
{
    public class ServiceResultCache : IServiceResultCache
    {
        /// <summary>
        /// Values are stored as object so that results of different T can share one store. Typed
        /// lookups then filter by the runtime type.
        /// </summary>
        private readonly IDictionary<string, object> _cacheDictionary = new ConcurrentDictionary<string, object>();
        private readonly IList<object> _cacheList = new List<object>();
        private readonly object _listLock = new object();

        public bool HasResult<T>(string key)
        {
            // This is false when the key is absent and also when the stored value is a result of
            // another T. For example, a ServiceResult<string> stored under "a" makes
            // HasResult<int>("a") false.
            return _cacheDictionary.ContainsKey(key) && _cacheDictionary[key] is ServiceResult<T>;
        }

        public bool HasResult<T>(Func<ServiceResult<T>, bool> predicate)
        {
            var hasResult = false;
            lock (_listLock)
            {
                // OfType drops entries of other result types, so the predicate only ever sees
                // ServiceResult<T> values.
                hasResult = _cacheList.OfType<ServiceResult<T>>()
                                      .Any(predicate);
            }
            return hasResult;
        }

        public ServiceResult<T> GetResult<T>(string key)
        {
            // This returns null both for a missing key and for a type mismatch, since the as cast
            // yields null.
            return _cacheDictionary.ContainsKey(key) ? _cacheDictionary[key] as ServiceResult<T> : null;
        }

        public ServiceResult<T> GetResult<T>(Func<ServiceResult<T>, bool> predicate)
        {
            ServiceResult<T> result = null;
            lock (_listLock)
            {
                result = _cacheList.OfType<ServiceResult<T>>()
                                   .FirstOrDefault(predicate);
            }
            return result;
        }

        public void WriteResult<T>(string key, ServiceResult<T> result)
        {
            // This overwrites any earlier value under the key, whatever its type.
            _cacheDictionary[key] = result;
        }

        public void WriteResult<T>(Func<ServiceResult<T>, bool> predicate, ServiceResult<T> result)
        {
            // The lookup takes its own lock before this lock is taken. Only the first match is
            // removed, so any other results that match the predicate stay in the list.
            var existing = GetResult(predicate);

            lock (_listLock)
            {
                if (existing != null)
                {
                    _cacheList.Remove(existing);
                }

                // The new result is appended at the end whether or not a match was removed.
                _cacheList.Add(result);
            }
        }

        public void Purge()
        {
            _cacheDictionary.Clear();

            lock (_listLock)
            {
                _cacheList.Clear();
            }
        }
    }
}
