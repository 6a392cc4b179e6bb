/*
 * Posts a chat authentication request to the configured create path and returns a ServiceResult
 * that holds either the converted reply or an error converted from the exception that finally
 * escapes. The request step lives in a local closure that the resilience provider may run more
 * than once. Each run replaces the shared request and response messages and disposes the previous
 * pair. TrackRetryError writes each failed attempt to session diagnostics. The overall outcome's
 * error tag, or "Success", is attached to a performance tracker before the last messages are
 * disposed.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.AsyncChat
{
    public class AsyncChatService : IAsyncChatService
    {
        /// <summary>
        /// Names that identify this operation in the performance tracker, plus the metadata keys
        /// for the final outcome and for each failed attempt.
        /// </summary>
        private const string AsyncChatServiceDiagnosticsName = "AsyncChatService";
        private const string AsyncChatOperationDiagnosticsName = "AsyncChat";
        private const string AsyncChatResultDiagnosticsMetaDataKey = "AsyncChatResult";
        private const string AsyncChatResultDiagnosticsRetryErrorMetaDataKey = "AsyncChatRetryErrorResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<AsyncChatResponse, AsyncChatResult> _resultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public AsyncChatService( IHttpConnection httpConnection, 
            IHttpRequestFactory requestFactory, 
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<AsyncChatResponse, AsyncChatResult> resultFactory,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig )
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<AsyncChatResult>> AuthenticateUserForChat( AsyncChatRequest asyncChatRequest, CancellationToken cancellationToken )
        {
            ServiceResult<AsyncChatResult> result = null;

            using ( var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker( AsyncChatServiceDiagnosticsName, AsyncChatOperationDiagnosticsName ) )
            {
                // Declared outside the closure so that each attempt can dispose the previous
                // attempt's messages and the final pair can be disposed once all attempts finish.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                async Task ExecuteAsyncFn()
                {
                    // On a repeat attempt this releases the prior request message before a fresh
                    // one is built; the first attempt finds null and skips it.
                    httpRequestWithCookies?.RequestMessage.TryDispose();
                    httpRequestWithCookies = _requestFactory.CreateWithCookies( _serverConfig.Api.AsyncChatCreatePath, HttpMethod.Post, asyncChatRequest );

                    // The same applies to the previous response, so only the latest response stays
                    // open.
                    httpResponseWithCookies?.ResponseMessage.TryDispose();
                    httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync( httpRequestWithCookies, cancellationToken, false );

                    // Processing uses the default rules, and any exception it raises propagates
                    // out of the closure to the resilience provider.
                    var successAsyncChatResponse = await _responseProcessor.ProcessResponse<AsyncChatResponse>( httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules );

                    // Overwritten on each successful conversion; an attempt that throws before
                    // this point leaves result unchanged.
                    result = _resultFactory.Convert( successAsyncChatResponse );
                }

                try
                {
                    // The configured default retry count is passed to the policy, and
                    // TrackRetryError is handed over as the callback that receives the exception
                    // and attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync( HttpResiliencePolicy.RetryForAWhileThenThrow, _serverConfig.Api.DefaultRetryCount, ExecuteAsyncFn, TrackRetryError );
                }
                catch ( Exception e )
                {
                    // Any exception escaping the resilience call, including a cancellation
                    // exception, becomes an error result instead of being rethrown.
                    result = _resultFactory.Convert( e );
                }

                // Records the error tag, or "Success" when the result has no error or when result
                // is still null.
                tracker.AddMetadata( AsyncChatResultDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success" );


                //Dispose the RequestMessage instance that has been backed up by the request.
                //This will have a positive impact on performance.

                httpRequestWithCookies?.RequestMessage.TryDispose();

                //Dispose the ResponseMessage instance that has been backed up by the response.
                //This will reduce the number of open connections in the connection pool.

                httpResponseWithCookies?.ResponseMessage.TryDispose();

                return result;
            }
        }

        /// <summary>
        /// Builds one session metadata entry per failed attempt; for retryAttempt 2 the key is
        /// "AsyncChatRetryErrorResult+2" and the value is the converted error tag.
        /// </summary>
        private void TrackRetryError( Exception ex, int retryAttempt )
        {
            var result = _resultFactory.Convert( ex );
            var errorTag = result.Error?.ErrorTag;

            // Attempts whose conversion yields no error, or an empty tag, are not recorded.
            if ( errorTag.IsNotNullOrEmpty() )
            {
                var metaDataDiagnosticsTracker = _diagnosticsTracker.GetSessionMetaDataTracker();

                metaDataDiagnosticsTracker.AddMetaDataToSession( string.Format( "{0}+{1}", AsyncChatResultDiagnosticsRetryErrorMetaDataKey, retryAttempt ), errorTag );
            }
        }
    }
}
