using System.Threading;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public interface ICancellationTokenSourceProvider
    {
        /// <summary>
        /// The timeout is given in seconds.
        /// </summary>
        CancellationTokenSource GetCancellationTokenSource(int timeoutSeconds);

        /// <summary>
        /// The timeout is the API's default, from the server configuration.
        /// </summary>
        CancellationTokenSource GetCancellationTokenSource();
    }
}
