using System;
using System.Threading;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public class CancellationTokenSourceProvider : ICancellationTokenSourceProvider
    {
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
