/*
 * Sends HTTP requests through clients from a native client factory and turns any failure into an
 * HttpConnectionException or a natively converted error. Both public overloads run through
 * MakeRequestWithClientAsync, which tracks the outcome with a per-request network tracker. When
 * logging is on, it also records the response or exception as a simulated response, named by the
 * registry from the request path and method. The cookie overload can first purge the native
 * handler's cookies. After a successful send it copies the native handler's cookies into the
 * caller's container, so both stores must be the same handler instance the client was built with.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Network;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Connectivity;
using Bellalin.Mobile.Components.Http.Connection.Native;
using Bellalin.Mobile.Components.Http.Connection.Simulated;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Components.Http.Connection
{
    public class ModernHttpConnection : IHttpConnection
    {
        private readonly INativeHttpClientFactory _clientFactory;
        private readonly INativeHttpErrorHandler _nativeErrorHandler;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IConnectionChecker _connectivityChecker;
        private readonly ISimulatedHttpResponseSerializer _responseSerializer;
        private readonly ISimulatedResponseRegistry _simulatedResponseRegistry;
        private readonly INativeCookieHandler _nativeCookieHandler;

        /// <summary>
        /// Maps WebException statuses onto connection error types, with several statuses sharing
        /// one type (both name-resolution failures become NameResolutionFailure); statuses not
        /// listed fall through to the enum's default value in ConvertException.
        /// </summary>
        private static readonly IDictionary<WebExceptionStatus, HttpConnectionErrorType> WebExceptionStatusLookup = new Dictionary<WebExceptionStatus, HttpConnectionErrorType>
        {
            { WebExceptionStatus.NameResolutionFailure, HttpConnectionErrorType.NameResolutionFailure },
            { WebExceptionStatus.ProxyNameResolutionFailure, HttpConnectionErrorType.NameResolutionFailure },

            { WebExceptionStatus.ReceiveFailure, HttpConnectionErrorType.IncompleteResponse },
            { WebExceptionStatus.RequestCanceled, HttpConnectionErrorType.RequestCanceled },

            { WebExceptionStatus.SecureChannelFailure, HttpConnectionErrorType.SecurityFailure },
            { WebExceptionStatus.TrustFailure, HttpConnectionErrorType.SecurityFailure },

            { WebExceptionStatus.Timeout, HttpConnectionErrorType.TimeOut },

            { WebExceptionStatus.ProtocolError, HttpConnectionErrorType.ProtocolError },
            { WebExceptionStatus.ConnectionClosed, HttpConnectionErrorType.ConnectionClosed },
        };

        public ModernHttpConnection(
            INativeHttpClientFactory clientFactory,
            INativeHttpErrorHandler nativeErrorHandler,
            IDiagnosticsTracker diagnosticsTracker,
            IConnectionChecker connectivityChecker,
            ISimulatedHttpResponseSerializer responseSerializer,
            ISimulatedResponseRegistry simulatedResponseRegistry,
            INativeCookieHandler nativeCookieHandler)
        {
            _clientFactory = clientFactory;
            _nativeErrorHandler = nativeErrorHandler;
            _diagnosticsTracker = diagnosticsTracker;
            _connectivityChecker = connectivityChecker;
            _responseSerializer = responseSerializer;
            _simulatedResponseRegistry = simulatedResponseRegistry;
            _nativeCookieHandler = nativeCookieHandler;
        }

        public async Task<HttpResponseMessage> ExecuteRequestAsync(HttpRequestMessage httpRequestMessage, CancellationToken cancellationToken)
        {
            Throw.IfNull(httpRequestMessage, nameof(httpRequestMessage));
            // Each call gets a fresh client from the factory, without a cookie container.
            var clientForRequest = _clientFactory.CreateNativeHttpClient();

            return await MakeRequestWithClientAsync(httpRequestMessage, clientForRequest, cancellationToken);
        }

        public async Task<HttpResponseMessageWithCookies> ExecuteRequestAsync(HttpRequestMessageWithCookies httpRequestWithCookies, CancellationToken token, bool purgeCookies = false)
        {
            Throw.IfNull(httpRequestWithCookies, nameof(httpRequestWithCookies));

            // Purging happens before the container check, so it clears native cookies even when
            // the request then carries no container.
            if (purgeCookies)
            {
                _nativeCookieHandler.DeleteCookies();
            }

            var cookieContainer = httpRequestWithCookies.Cookies;
            HttpResponseMessage responseMessage;
            // With no container the plain overload handles the request, and the result wraps the
            // response together with a null container.
            if (cookieContainer == null)
            {
                responseMessage = await ExecuteRequestAsync(httpRequestWithCookies.RequestMessage, token);
            }
            else
            {
                // The client is built with the caller's container and the shared native handler,
                // so cookies set during the request land in that handler and are copied back
                // below.
                var clientForRequest = _clientFactory.CreateNativeHttpClient(cookieContainer, _nativeCookieHandler);
                responseMessage = await MakeRequestWithClientAsync(httpRequestWithCookies.RequestMessage, clientForRequest, token);
                // Runs only after a successful send; an exception from MakeRequestWithClientAsync
                // skips the copy, leaving the container as it was.
                SynchronizeCookiesFromNativeHandler(cookieContainer);
            }
            
            return new HttpResponseMessageWithCookies(responseMessage, cookieContainer);
            
        }

        private async Task<HttpResponseMessage> MakeRequestWithClientAsync(
            HttpRequestMessage httpRequestMessage, HttpClient clientForRequest, CancellationToken cancellationToken)
        {
            // The tracker is obtained before sending so both the success and the failure branch
            // report to the same tracker.
            INetworkTracker networkTracker = _diagnosticsTracker.GetNetworkTracker(httpRequestMessage);
            HttpResponseMessage responseMessage;
            try
            {
                responseMessage = await clientForRequest.SendAsync(httpRequestMessage, cancellationToken);
                networkTracker.TrackResponse(responseMessage);
                await RecordStandaloneResponse(responseMessage);
            }
            catch (Exception ex)
            {
                networkTracker.TrackResponse(ex);
                // Recording is guarded as on the success path, so a request with no simulated
                // response name still surfaces the converted error.
                await RecordStandaloneResponse(httpRequestMessage, ex);
                // The original exception is never rethrown; callers always receive the converted
                // one, with the original kept as its inner exception.
                throw ConvertException(ex, httpRequestMessage);
            }

            return responseMessage;
        }

        private async Task RecordStandaloneResponse(HttpResponseMessage httpResponseMessage)
        {
            // Recording is skipped entirely when logging is off. Any failure in name lookup or
            // serialization is swallowed and logged, so it never affects the response returned.
            if (Logger.IsEnabled)
            {
                try
                {
                    var responseFileName = _simulatedResponseRegistry.GetSimulatedResponseName(httpResponseMessage.RequestMessage.RequestUri.PathAndQuery, httpResponseMessage.RequestMessage.Method);
                    var responseContent = await _responseSerializer.SerializeSimulatedResponse(httpResponseMessage, 0);
                    Logger.LogStandaloneResponse(responseFileName, responseContent);
                    // This status line sits inside the try, so it is not written when the
                    // simulated name cannot be found.
                    Logger.Log($"Request to {httpResponseMessage.RequestMessage.RequestUri} returned with status " + $"{httpResponseMessage.StatusCode}");
                }
                catch
                {
                    Logger.Log($"Unable to find simulated response for {httpResponseMessage.RequestMessage.RequestUri}");
                }
            }
        }

        private async Task RecordStandaloneResponse(HttpRequestMessage httpRequestMessage, Exception ex)
        {
            if (Logger.IsEnabled)
            {
                try
                {
                    var responseFileName = _simulatedResponseRegistry.GetSimulatedResponseName(httpRequestMessage.RequestUri.PathAndQuery, httpRequestMessage.Method);
                    // The exception itself is serialized in place of a response, under the same
                    // registry name a successful response would use.
                    var responseContent = await _responseSerializer.SerializeSimulatedResponse(ex, 0);
                    Logger.LogStandaloneResponse(responseFileName, responseContent);
                }
                catch
                {
                    Logger.Log($"Unable to find simulated response for {httpRequestMessage.RequestUri}");
                }
                // Outside the try, so the exception type is logged whenever logging is on, even if
                // recording failed.
                Logger.Log($"Request to {httpRequestMessage.RequestUri} resulted in {ex.GetType().Name}");
            }
        }

        private Exception ConvertException(Exception ex, HttpRequestMessage httpRequestMessage)
        {
            Exception convertedException;
            // Lack of connectivity is checked first and wins over every other cause; a timeout
            // while offline is reported as NoNetworkConnection.
            if (!_connectivityChecker.IsConnected)
            {
                convertedException = new HttpConnectionException(HttpConnectionErrorType.NoNetworkConnection, "No network connection", ex);
            }
            else if (ex is TaskCanceledException)
            {
                // Any TaskCanceledException from the send is reported as TimeOut.
                convertedException = new HttpConnectionException(HttpConnectionErrorType.TimeOut, $"Timed out while sending request", ex);
            }
            else if (ex is HttpConnectionException connectionException)
            {
                // An error that is already a connection error is wrapped again with the request
                // text, keeping its error type and the original as the inner exception.
                convertedException = new HttpConnectionException(connectionException.ErrorType, $"Error while executing HTTP request: {httpRequestMessage}", ex);
            }
            else if (ex is WebException webException)
            {
                // TryGetValue's result is ignored: an unlisted status leaves httpErrorType at the
                // enum default. Example: a WebException with Status Timeout while connected
                // becomes TimeOut with the message "Unable to connect to HTTP resource".
                WebExceptionStatusLookup.TryGetValue(webException.Status, out HttpConnectionErrorType httpErrorType);
                convertedException = new HttpConnectionException(httpErrorType, "Unable to connect to HTTP resource", ex);
            }
            else
            {
                // Everything else is handed to the native error handler, which decides the
                // resulting exception.
                convertedException = _nativeErrorHandler.ConvertNativeError(ex);
            }

            return convertedException;
        }

        /// <summary>
        /// Virtual so a subclass can change how native cookies reach the container; each native
        /// cookie is added to the caller's container.
        /// </summary>
        protected virtual void SynchronizeCookiesFromNativeHandler(CookieContainer cookieContainer)
        {
            var nativeCookies = _nativeCookieHandler.Cookies;

            foreach (var cookie in nativeCookies)
            {
                cookieContainer.Add(cookie);
            }
        }
    }
}
