/*
 * Retry delay doubles per attempt: 2^attempt seconds, so attempts 1, 2 and 3 wait 2, 4 and 8 s.
 */
using System;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public class RetryDelayProvider : IRetryDelayProvider
    {
        public TimeSpan GetExponentialDelay(int retryAttempt)
        {
            return TimeSpan.FromSeconds(Math.Pow(2, retryAttempt));
        }
    }
}
