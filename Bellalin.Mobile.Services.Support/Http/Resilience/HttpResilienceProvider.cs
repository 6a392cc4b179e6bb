/*
 * Runs an async operation under a retry policy from the injected factory and returns that policy's
 * task.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public class HttpResilienceProvider : IHttpResilienceProvider
    {
        private readonly IRetryPolicyFactory _retryPolicyFactory;

        public HttpResilienceProvider(IRetryPolicyFactory retryPolicyFactory)
        {
            _retryPolicyFactory = retryPolicyFactory;
        }

        public Task ExecuteWithResilienceAsync(HttpResiliencePolicy policy, int numberOfRetries, Func<Task> asyncFunc,
            Action<Exception, int> exceptionAction = null)
        {
            // A count of 0 or less becomes 1, so StandardHttpResilience always allows at least one
            // retry.
            var minRetries = Math.Max(1, numberOfRetries);
            var retryPolicy = _retryPolicyFactory.GetPolicy(policy, minRetries, exceptionAction);
            return retryPolicy.ExecuteAsync(asyncFunc);
        }
    }
}
