/*
 * Turns a policy choice and retry count into a Polly asynchronous policy.
 */
using System;
using Polly;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public interface IRetryPolicyFactory
    {
        IAsyncPolicy GetPolicy(HttpResiliencePolicy policy, int numberOfRetries, Action<Exception, int> exceptionAction = null);
    }
}
