using System.Threading;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public interface ICancellationTokenSourceProvider
    {
        /// <summary>
        /// The timeout is given in seconds.
        /// </summary>
        CancellationTokenSource GetCancellationTokenSource(int timeoutSeconds);
    }
}
