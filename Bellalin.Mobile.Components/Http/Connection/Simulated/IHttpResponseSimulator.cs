using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Answers a request with its simulated response.
    /// </summary>
    public interface IHttpResponseSimulator
    {
        Task<HttpResponseMessage> SimulateResponseAsync(HttpRequestMessage requestMessage, CancellationToken cancellationToken);
    }
}
