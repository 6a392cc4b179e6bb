/*
 * Exchanges an unsigned session JSON Web Token for a MyDrive session by POSTing it, wrapped in
 * MyDriveToken, to the configured creation path. Building the request, sending it and processing
 * the response all happen inside a lambda. That lambda is handed to the resilience provider with
 * the standard HTTP policy and the configured retry count, so it may run more than once.
 * TrackRetryError records the error tag of each retried failure in the session diagnostics.
 * Successes and errors both come back as a ServiceResult from the result factory, and the
 * performance tracker records the outcome.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Services.MyDrive
{
    public class MyDriveSessionCreationService : IMyDriveSessionCreationService
    {
        private const string MyDriveSessionCreationServiceDiagnosticsName = "MyDriveSessionCreationService";
        private const string MyDriveSessionCreationOperationDiagnosticsName = "MyDriveSessionCreation";

        private const string MyDriveSessionCreationResultDiagnosticsMetaDataKey = "MyDriveSessionCreationResult";
        /// <summary>
        /// Prefix for the per-attempt session metadata keys. The attempt number is appended after a
        /// plus sign.
        /// </summary>
        private const string MyDriveSessionCreationResultDiagnosticsRetryErrorMetaDataKey =
            "MyDriveSessionCreationRetryErrorResult";

        private readonly IDiagnosticsTracker             _diagnosticsTracker;
        private readonly IHttpResilienceProvider         _resilienceProvider;
        private readonly ServerConfiguration             _serverConfig;
        private readonly IHttpRequestFactory             _requestFactory;
        private readonly IHttpConnection                 _httpConnection;
        private readonly IHttpResponseProcessor          _responseProcessor;
        private readonly IRestServiceResultFactory<MyDriveSessionCreationResponse, MyDriveSessionCreationResult> _resultFactory;

        public MyDriveSessionCreationService(
            IDiagnosticsTracker diagnosticsTracker,
            IHttpResilienceProvider resilienceProvider,
            ServerConfiguration serverConfig,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<MyDriveSessionCreationResponse, MyDriveSessionCreationResult> resultFactory)
        {
            _diagnosticsTracker = diagnosticsTracker;
            _resilienceProvider = resilienceProvider;
            _serverConfig       = serverConfig;
            _requestFactory     = requestFactory;
            _httpConnection     = httpConnection;
            _responseProcessor  = responseProcessor;
            _resultFactory      = resultFactory;
        }

        public async Task<ServiceResult<MyDriveSessionCreationResult>> CreateSession(string unsignedSessionJsonWebToken, 
            CancellationToken cancellationToken)
        {
            // Assigned inside the lambda on a successful attempt or in the catch, which is why the
            // later tag lookup guards it with a null-conditional.
            ServiceResult<MyDriveSessionCreationResult> result = null;

            using (var perfTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MyDriveSessionCreationServiceDiagnosticsName,
                MyDriveSessionCreationOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    // TrackRetryError is passed as the callback that the provider invokes with the
                    // exception and the attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // Disposes the previous attempt's request before building a fresh one,
                            // because the lambda can run again and an HttpRequestMessage cannot be
                            // sent twice.
                            httpRequestWithCookies?.RequestMessage.TryDispose();
                            httpRequestWithCookies = _requestFactory.CreateWithCookies(_serverConfig.Api.MyDriveCreationPath,
                                HttpMethod.Post,
                                new MyDriveToken(unsignedSessionJsonWebToken));

                            // The previous response is disposed the same way, so only the latest
                            // attempt's messages remain for the final disposal.
                            httpResponseWithCookies?.ResponseMessage.TryDispose();
                            httpResponseWithCookies =
                                await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies,
                                        cancellationToken)
                                    .ConfigureAwait(false);
                            // Passes only the inner ResponseMessage to ProcessResponse, not the
                            // cookie-carrying wrapper.
                            var response = await _responseProcessor
                                .ProcessResponse<MyDriveSessionCreationResponse>(httpResponseWithCookies.ResponseMessage,
                                    HttpResponseProcessingRules.DefaultProcessingRules)
                                .ConfigureAwait(false);

                            result = _resultFactory.Convert(response);
                        },
                        TrackRetryError
                    ).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Any exception that escapes the resilience call, including cancellation,
                    // becomes a failed ServiceResult.
                    result = _resultFactory.Convert(ex);
                }

                perfTracker.AddMetadata(MyDriveSessionCreationResultDiagnosticsMetaDataKey,
                    result?.Error != null ? result.Error.ErrorTag : "Success");

                // Disposes the last attempt's messages. Messages from earlier attempts were
                // already disposed inside the lambda.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Converts the exception only to read the error tag that the result factory would assign,
        /// and records nothing when that tag is null or empty.
        /// </summary>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            var errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;
            
            if (errorTag.IsNotNullOrEmpty())
            {
                var diagnosticsTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                
                // For example, attempt 2 writes under the key
                // MyDriveSessionCreationRetryErrorResult+2, so each attempt keeps its own entry
                // rather than overwriting the last.
                diagnosticsTracker.AddMetaDataToSession(
                    $"{MyDriveSessionCreationResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}",
                    errorTag);
            }
        }
    }
}
