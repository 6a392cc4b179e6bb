/*
 * Runs an async delegate under a chosen policy and retry count, optionally reporting exceptions to
 * a callback.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public interface IHttpResilienceProvider 
    {
        Task ExecuteWithResilienceAsync(HttpResiliencePolicy policy, int numerOfRetries, Func<Task> asyncFunc, Action<Exception, int> exceptionAction = null);
    }
}
