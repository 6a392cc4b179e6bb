/*
 * Pairs the retry count passed to the resilience provider with an optional callback that is
 * invoked with the retry number on each retry.
 */
using System;

namespace Bellalin.Mobile.Services.SinglePayments
{
    public class RetryConfiguration
    {
        public RetryConfiguration(int retryCount, Action<int> retryAction)
        {
            RetryCount = retryCount;
            RetryAction = retryAction;
        }

        public int RetryCount { get; }

        public Action<int> RetryAction { get; }
    }
}
