using System;
using System.Threading;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public class CancellationTokenSourceProvider : ICancellationTokenSourceProvider
    {
        private readonly ServerConfiguration _serverConfiguration;

        public CancellationTokenSourceProvider()
        {
        }

        public CancellationTokenSourceProvider(ServerConfiguration serverConfiguration)
        {
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Without a server configuration there is no default, so the source never cancels itself.
        /// </summary>
        public CancellationTokenSource GetCancellationTokenSource() =>
            GetCancellationTokenSource(_serverConfiguration?.Api?.DefaultTimeoutSeconds ?? 0);

        /// <summary>
        /// A timeout of zero or less gives a source with no automatic cancellation.
        /// </summary>
        public CancellationTokenSource GetCancellationTokenSource(int timeoutSeconds)
        {
            var source = new CancellationTokenSource();
            if (timeoutSeconds > 0)
            {
                source.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
            }

            return source;
        }
    }
}
