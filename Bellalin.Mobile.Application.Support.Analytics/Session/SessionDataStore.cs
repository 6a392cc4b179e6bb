/*
 * Keeps session-wide analytics values in one dictionary guarded by a lock, and on Get merges them
 * with values supplied by each resolved context provider. Writes and removals happen under the
 * lock. Get copies the stored values under the lock, then calls each provider outside it, blocking
 * on its async result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Analytics.Context;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Analytics.Session
{
    /// <summary>
    /// <see cref="ISessionDataStore"/>
    /// </summary>
    public class SessionDataStore : ISessionDataStore
    {
        private readonly IDictionary<string, object> _sessionData;

        private readonly object _lockObject;

        /// <summary>
        /// Resolved once in the constructor; Get tolerates this list being null or empty.
        /// </summary>
        private readonly IList<IAnalyticsContextProvider> _contextProviders;

        /// <summary>
        /// Constructs a <see cref="SessionDataStore"/>.
        /// </summary>
        public SessionDataStore(ILazyResolver<IAnalyticsContextProvider> lazyContextProviderResolver)
        {
            _sessionData = new Dictionary<string, object>();
            _lockObject = new object();

            lazyContextProviderResolver.TryResolveAll(out _contextProviders);
        }

        /// <summary>
        /// <see cref="ISessionDataStore.AddData(string, object)"/>.
        /// </summary>
        public void AddData(string key, object data)
        {
            // Only this overload rejects a null value; the dictionary overload stores whatever
            // values it receives.
            Throw.IfNullOrEmpty(key, nameof(key));
            Throw.IfNull(data, nameof(data));

            // The nested call takes the same lock again, which C# locks allow on the same thread,
            // so the single entry is written while the lock is held.
            lock (_lockObject)
            {
                var analyticsContext = new Dictionary<string, object> { { key, data } };
                AddData(analyticsContext);
            }
        }

        /// <summary>
        /// <see cref="ISessionDataStore.AddData(IDictionary{string, object})"/>.
        /// </summary>
        public void AddData(IDictionary<string, object> sessionData)
        {
            Throw.IfNull(sessionData, nameof(sessionData));

            lock (_lockObject)
            {
                foreach (var context in sessionData)
                {
                    // Indexer assignment overwrites an existing key, so the last value written for
                    // a key wins.
                    _sessionData[context.Key] = sessionData[context.Key];
                }
            }
        }

        /// <summary>
        /// <see cref="ISessionDataStore.RemoveData(string)"/>.
        /// </summary>
        public void RemoveData(string key)
        {
            Throw.IfNullOrEmpty(key, nameof(key));

            lock (_lockObject)
            {
                _sessionData.Remove(key);
            }
        }

        /// <summary>
        /// <see cref="ISessionDataStore.Get"/>.
        /// </summary>
        public IDictionary<string, object> Get()
        {
            // The copy is taken under the lock, so a concurrent AddData or RemoveData cannot race
            // with it.
            IDictionary<string, object> context;
            lock (_lockObject)
            {
                context = new Dictionary<string, object>(_sessionData);
            }

            if (_contextProviders?.Any() == true)
            {
                foreach (var provider in _contextProviders)
                {
                    try
                    {
                        // Providers run in resolution order, and each result is merged into the
                        // growing copy through AddUnique. The stored _sessionData dictionary is
                        // not touched by this loop.
                        context = context.AddUnique(provider.GetContext().GetAwaiter().GetResult());
                    }
                    catch (System.Exception exception)
                    {
                        // A failing provider is logged and skipped. The context gathered so far is
                        // kept, and later providers still run.
                        Logger.Log($"Error while getting context from: {provider.GetType().Name}", exception);
                    }
                }
            }

            return context;
        }
    }
}
