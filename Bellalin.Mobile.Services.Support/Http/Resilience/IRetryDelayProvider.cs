/*
 * Maps a retry attempt number to the wait before that retry.
 */
using System;

namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public interface IRetryDelayProvider 
    {
        TimeSpan GetExponentialDelay(int retryAttempt);
    }
}
