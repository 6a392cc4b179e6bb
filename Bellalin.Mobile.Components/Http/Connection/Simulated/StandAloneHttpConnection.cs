/*
 * Implements IHttpConnection without a network: each request is null-checked and handed to the
 * injected IHttpResponseSimulator, whose task becomes the response. The cookie overload unwraps
 * the inner request, runs it through the plain overload, and pairs the result with the cookies the
 * request carried.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// The HTTP connection of stand-alone builds: every request is answered by its simulated response,
    /// and cookies are passed through unchanged.
    /// </summary>
    public class StandAloneHttpConnection : IHttpConnection
    {
        private readonly IHttpResponseSimulator _responseSimulator;

        public StandAloneHttpConnection(IHttpResponseSimulator responseSimulator)
        {
            _responseSimulator = responseSimulator;
        }

        public Task<HttpResponseMessage> ExecuteRequestAsync(HttpRequestMessage httpRequestMessage, CancellationToken cancellationToken)
        {
            Throw.IfNull(httpRequestMessage, nameof(httpRequestMessage));

            // The simulator's task is returned as is, so its result, exceptions and cancellation
            // reach the caller unchanged.
            return _responseSimulator.SimulateResponseAsync(httpRequestMessage, cancellationToken);
        }

        public async Task<HttpResponseMessageWithCookies> ExecuteRequestAsync(HttpRequestMessageWithCookies httpRequestWithCookies, CancellationToken token, bool purgeCookies = false)
        {
            Throw.IfNull(httpRequestWithCookies, nameof(httpRequestWithCookies));

            // The inner RequestMessage goes through the plain overload's own null check.
            HttpResponseMessage responseMessage = await ExecuteRequestAsync(httpRequestWithCookies.RequestMessage, token);

            return new HttpResponseMessageWithCookies(responseMessage, httpRequestWithCookies.Cookies);
        }
    }
}
