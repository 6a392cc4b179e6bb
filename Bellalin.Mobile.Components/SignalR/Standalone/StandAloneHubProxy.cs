/*
 * Local hub proxy that answers invocations without a server. Typed Invoke offers each call to the
 * injected processors in turn and stops at the first that reports success. The other invocations
 * and subscriptions do nothing and complete at once. Processors receive the Action handler so they
 * can push results back to it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    public class StandAloneHubProxy : IHubProxy
    {
        public JToken this[string name]
        {
            // The indexer keeps no state: reads return null and writes are discarded.
            get => null;
            set => _noOp();
        }

        /// <summary>
        /// Each read creates a new serializer.
        /// </summary>
        public JsonSerializer JsonSerializer => new JsonSerializer();

        public Task Invoke(string method, params object[] args)
        {
            return Task.CompletedTask;
        }

        public Task<T> Invoke<T>(string method, params object[] args)
        {
            // With no processors, or none that succeeds, the task returns default(T), for example
            // false for bool or null for object.
            var result = default(T);
            foreach (var processor in Processors)
            {
                var success = processor.ProcessMethodInvocation(Action, method, args);
                if (success)
                {
                    // Success is reported as boxed true when T can hold a bool;
                    // any other T keeps default(T).
                    if (typeof(T).IsAssignableFrom(typeof(bool)))
                        result = (T) (object) true;
                    break;
                }
            }
            return Task.FromResult<T>(result);
        }

        public Task Invoke<T>(string method, Action<T> onProgress, params object[] args)
        {
            return Task.CompletedTask;
        }

        public Task<TResult> Invoke<TResult, TProgress>(string method, Action<TProgress> onProgress, params object[] args)
        {
            return Task.FromResult<TResult>(default(TResult));
        }

        public Subscription Subscribe(string eventName)
        {
            return new Subscription();
        }

        public Action<object> Action { get; set; }

        public IList<IStandaloneHubProxyProcessor> Processors { get; private set; }

        public StandAloneHubProxy(ILazyResolver<IStandaloneHubProxyProcessor> lazyResolver)
        {
            // All processors are resolved once, at construction, and the order returned decides
            // which one wins when several could succeed.
            Processors = lazyResolver.ResolveAll();
        }

        private readonly Action _noOp = () => { };
    }
}
