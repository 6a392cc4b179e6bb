/*
 * Maps each HttpResiliencePolicy value to a Polly async policy. GetPolicy looks the value up in a
 * dictionary of builder delegates filled in the constructor and falls back to a no-op policy for
 * any value not in it. The standard policy retries connection failures, cancellations, JSON errors
 * and invalid-status ResponseProcessorExceptions with a listed code. Between tries it waits for
 * the delay from the IRetryDelayProvider, then logs and calls the caller's callback.
 */
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json;
using Polly;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public class RetryPolicyFactory : IRetryPolicyFactory
    {
        private static readonly IList<HttpStatusCode> _retryableStatusCodes = new List<HttpStatusCode>
        {
            HttpStatusCode.InternalServerError,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.GatewayTimeout
        };

        private readonly IRetryDelayProvider _delayProvider;

        /// <summary>
        /// Each delegate takes the retry count, delay provider and callback and builds a new
        /// policy, so every GetPolicy call gets its own instance.
        /// </summary>
        private readonly IDictionary<HttpResiliencePolicy, Func<int, IRetryDelayProvider, Action<Exception, int>, IAsyncPolicy>> _retryPolicyLookup;

        public RetryPolicyFactory(IRetryDelayProvider delayProvider)
        {
            _delayProvider = delayProvider;
            _retryPolicyLookup =
                new Dictionary<HttpResiliencePolicy,
                    Func<int, IRetryDelayProvider, Action<Exception, int>, IAsyncPolicy>> { { HttpResiliencePolicy.None, (numOfRetries, p, exceptionAction) => GetNoResiliencePolicy(numOfRetries, p, exceptionAction) }, { HttpResiliencePolicy.StandardHttpResilience, (numOfRetries, r, exceptionAction) => GetStandardHttpResilencePolicy(numOfRetries, r, exceptionAction) } };
        }

        public IAsyncPolicy GetPolicy(HttpResiliencePolicy policy, int numberOfRetries,
            Action<Exception, int> exceptionAction = null)
        {
            // Default for unmapped values: the action runs once with no retry.
            IAsyncPolicy requestedPolicy = Policy.NoOpAsync();
            if (_retryPolicyLookup.ContainsKey(policy))
            {
                requestedPolicy = _retryPolicyLookup[policy](numberOfRetries, _delayProvider, exceptionAction);
            }

            return requestedPolicy;
        }

        private static IAsyncPolicy GetNoResiliencePolicy(int numberOfRetries, IRetryDelayProvider delayProvider,
            Action<Exception, int> exceptionAction)
        {
            return Policy.NoOpAsync();
        }

        private static IAsyncPolicy GetStandardHttpResilencePolicy(int numOfRetries, IRetryDelayProvider delayProvider,
            Action<Exception, int> exceptionAction)
        {
            // With RetryDelayProvider and numOfRetries 3, an action that keeps throwing a handled
            // exception runs 4 times, waiting 2, 4 and 8 s between runs, and then the last
            // exception propagates. Other exceptions, such as a ResponseProcessorException for
            // missing headers or a 404, propagate at once.
            return
                Policy.Handle<HttpConnectionException>()
                .Or<ResponseProcessorException>(
                        rpe => rpe.FailureReason == ResponseProcessorFailureReason.InvalidStatusCode && _retryableStatusCodes.Contains(rpe.HttpStatusCode))
                .Or<TaskCanceledException>()
                .Or<JsonException>()
                    .WaitAndRetryAsync(numOfRetries,
                        retryAttempt => delayProvider.GetExponentialDelay(retryAttempt),
                        (exception, timeSpan, retryCount, context) =>
                        {
                            // Polly calls this before each wait, with retryCount starting at 1.
                            global::Bellalin.Mobile.Application.Support.Logging.Logger.Log(
                                $"Retrying with standard HTTP resilience policy (Duration: {timeSpan}) (Retry Count: {retryCount})",
                                exception);
                            exceptionAction?.Invoke(exception, retryCount);
                        });
        }
    }
}
