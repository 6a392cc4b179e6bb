/*
 * Sends HTTP requests through an injected connection, with all of them in flight at once. One
 * overload awaits every response and returns them together. The other passes each response to a
 * callback as it arrives and reports failures to an optional error callback. It then disposes the
 * responses and, after the last one, the request messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Support.Http.Request
{
    /// <summary>
    /// Converts a HttpRequestMessage into a HttpResponseMessage
    /// </summary>
    public class HttpRequestDispatcher : IHttpRequestDispatcher
    {
        private readonly IHttpConnection _connection;

        public HttpRequestDispatcher(IHttpConnection connection)
        {
            _connection = connection;
        }

        public async Task<IList<HttpResponseMessage>> ExecuteRequestsAsync(IEnumerable<HttpRequestMessage> requests, CancellationToken cancellationToken)
        {
            Throw.IfNullOrSmall(requests, 1, nameof(requests));
            // Task.WhenAll keeps results in request order; if any request faults, awaiting it
            // throws rather than returning partial results.
            return await Task.WhenAll(requests.Select(r => _connection.ExecuteRequestAsync(r, cancellationToken)));
        }

        public async Task ExecuteRequestsAsync(
            IEnumerable<HttpRequestMessageWithCookies> requests,
            Func<HttpResponseMessageWithCookies, Task> onNewResponse,
            Func<Exception, Task> onError,
            CancellationToken cancellationToken)
        {
            Throw.IfNullOrSmall(requests, 1, nameof(requests));
            Throw.IfNull(onNewResponse, nameof(onNewResponse));
            var remainingRequests = requests.Select(async r => await _connection.ExecuteRequestAsync(r, cancellationToken, false)).ToList();
            do
            {
                // WhenAny returns whichever pending task finished first; removing it ends the loop
                // once none remain.
                var currentCompletedResponse = (await Task.WhenAny(remainingRequests));
                remainingRequests.Remove(currentCompletedResponse);

                HttpResponseMessageWithCookies response = null;
                try
                {
                    response = (await currentCompletedResponse);
                    await onNewResponse(response);
                }
                catch (Exception ex)
                {
                    // A faulted request and a throwing onNewResponse both land here, so one
                    // failure does not stop the other responses.
                    onError?.Invoke(ex);
                }
                // Response stays null when the request itself faulted; otherwise its message is
                // disposed here, so callbacks must not keep it.
                response?.ResponseMessage.TryDispose();
            } while (remainingRequests.Any());
            DisposeRequests(requests);
            
        }
        
        private void DisposeRequests(IEnumerable<HttpRequestMessageWithCookies> requests)
        {
            foreach (var request in requests)
            {
                request.RequestMessage.TryDispose();
            }
        }
    }
}
