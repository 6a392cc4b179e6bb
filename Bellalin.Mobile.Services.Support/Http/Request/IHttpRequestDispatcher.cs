using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Request 
{
    public interface IHttpRequestDispatcher 
    {
        /// <summary>
        /// The responses come back in request order. The requests must not be empty.
        /// </summary>
        Task<IList<HttpResponseMessage>> ExecuteRequestsAsync(IEnumerable<HttpRequestMessage> requestMessage, CancellationToken token);

        /// <summary>
        /// Executes a given set of HttpRequest messages asynchronously. Each time a response is returned, the onNewResponse callback is invoked,
        /// after which the response is disposed. Once all requests have completed, the request objects are disposed.
        /// </summary>
        Task ExecuteRequestsAsync(
            IEnumerable<HttpRequestMessageWithCookies> requests,
            Func<HttpResponseMessageWithCookies, Task> onNewResponse,
            Func<Exception,Task> onError,
            CancellationToken cancellationToken);
    }
}
