/*
 * Hands out a new CancellationTokenSource per call, cancelled automatically after a timeout taken
 * from the server configuration's API settings or passed in by the caller.
 */
using System;
using System.Threading;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public class CancellationTokenSourceProvider : ICancellationTokenSourceProvider
    {
        private readonly ServerConfiguration _serverConfiguration;

        public CancellationTokenSourceProvider(ServerConfiguration serverConfiguration)
        {
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Reads the configured default on every call, so a configured value of zero or less also
        /// gives a source that never cancels by itself.
        /// </summary>
        public CancellationTokenSource GetCancellationTokenSource() =>
            GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds);

        /// <summary>
        /// A timeout of zero or less gives a source with no automatic cancellation.
        /// </summary>
        public CancellationTokenSource GetCancellationTokenSource(int timeoutSeconds)
        {
            var source = new CancellationTokenSource();
            if (timeoutSeconds > 0)
            {
                // For example, 30 cancels the token 30 seconds after this call.
                source.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
            }

            return source;
        }
    }
}
