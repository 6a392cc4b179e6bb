/*
 * Declares a cache of service results that callers can test for, read and write, either under a
 * string key or by a predicate run over stored results of the requested type.
 */
using System;

namespace Bellalin.Mobile.Services.Cache
{
    /// <summary>
    /// Keeps service results, found by key or by predicate.
    /// </summary>
    public interface IServiceResultCache
    {
        bool HasResult<T>(string key);

        bool HasResult<T>(Func<ServiceResult<T>, bool> predicate);

        ServiceResult<T> GetResult<T>(string key);

        ServiceResult<T> GetResult<T>(Func<ServiceResult<T>, bool> predicate);

        void WriteResult<T>(string key, ServiceResult<T> result);

        void WriteResult<T>(Func<ServiceResult<T>, bool> predicate, ServiceResult<T> result);
    }
}
