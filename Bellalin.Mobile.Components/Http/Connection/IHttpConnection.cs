/*
 * Has two request overloads. One sends a plain request message; the other sends a request carrying
 * cookies and returns the response with its cookies. Cookies are purged only when purgeCookies is
 * set, which it is not by default.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Components.Http.Connection
{
    /// <summary>
    /// Sends HTTP requests; network failures surface as <see cref="HttpConnectionException"/>.
    /// </summary>
    public interface IHttpConnection
    {
        Task<HttpResponseMessage> ExecuteRequestAsync(HttpRequestMessage httpRequestMessage, CancellationToken cancellationToken);

        Task<HttpResponseMessageWithCookies> ExecuteRequestAsync(HttpRequestMessageWithCookies httpRequestWithCookies, CancellationToken token, bool purgeCookies = false);
    }
}
