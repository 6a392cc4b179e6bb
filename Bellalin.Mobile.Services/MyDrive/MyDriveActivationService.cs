/*
 * Requests an activation with an HTTP GET to the configured path and returns the outcome as a
 * service result. Activate sends the request inside the resilience provider's retry wrapper with
 * the configured retry count, and each attempt overwrites the shared request, response and result
 * variables. A processed reply is converted by the result factory, and an exception leaving the
 * wrapper is converted by the same factory, so request failures come back as error results.
 * TrackRetryError writes failure tags to session metadata, and the final outcome is added to the
 * performance tracker.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using IHttpResponseProcessor = Bellalin.Mobile.Services.Support.Http.Response.IHttpResponseProcessor;

namespace Bellalin.Mobile.Services.MyDrive
{
    public class MyDriveActivationService : IMyDriveActivationService
    {
        private const string MyDriveActivationServiceDiagnosticsName = "MyDriveActivationService";
        private const string MyDriveActivationOperationDiagnosticsName = "MyDriveActivation";
        /// <summary>
        /// Tags the final outcome on the performance tracker and, with a "+attempt" suffix, keys
        /// the per-retry session metadata.
        /// </summary>
        private const string MyDriveActivationResultDiagnosticsMetaDataKey = "MyDriveActivationResult";

        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IRestServiceResultFactory<MyDriveActivationResponse, MyDriveActivationServiceResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public MyDriveActivationService(IHttpResponseProcessor responseProcessor,
                                        IHttpResilienceProvider resilienceProvider,
                                        IRestServiceResultFactory<MyDriveActivationResponse, MyDriveActivationServiceResult> resultFactory,
                                        IDiagnosticsTracker diagnosticsTracker,
                                        IHttpRequestFactory requestFactory,
                                        IHttpConnection httpConnection,
                                        ServerConfiguration serverConfig)
        {
            _responseProcessor = responseProcessor;
            _resilienceProvider = resilienceProvider;
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<MyDriveActivationServiceResult>> Activate(CancellationToken cancellationToken)
        {
            // Replaced only when an attempt reaches the factory conversion or an exception is
            // caught.
            var result = ServiceResult<MyDriveActivationServiceResult>.Default();

            // Checked outside the try block, so a missing or empty path throws from Activate
            // instead of becoming an error result.
            Throw.IfNullOrEmpty(_serverConfig.Api.MyDriveActivationPath, nameof(_serverConfig.Api.MyDriveActivationPath));

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MyDriveActivationServiceDiagnosticsName, MyDriveActivationOperationDiagnosticsName))
            {
                // Declared outside the lambda for the disposal below; since each attempt reassigns
                // them, only the last attempt's messages get disposed.
                Components.Http.Models.HttpRequestMessageWithCookies httpRequestWithCookies = null;
                Components.Http.Models.HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    // TrackRetryError is passed as the callback that takes an exception and an
                    // attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                                                                          _serverConfig.Api.DefaultRetryCount,
                                                                          async () =>
                                                                          {
                                                                              httpRequestWithCookies = _requestFactory.CreateWithCookies(_serverConfig.Api.MyDriveActivationPath,  HttpMethod.Get);
                                                                              httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

                                                                              // An exception thrown while processing ends the
                                                                              // attempt before result is reassigned and propagates
                                                                              // to the resilience provider.
                                                                              var response = await _responseProcessor.ProcessResponse<MyDriveActivationResponse>(httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);

                                                                              result = _resultFactory.Convert(response);
                                                                          }, TrackRetryError);
                }
                catch (Exception ex)
                {
                    // Any exception leaving the wrapper is converted by the same factory, so
                    // callers receive an error result.
                    result = _resultFactory.Convert(ex);
                }

                // Uses the error's tag when the result carries an error, otherwise the literal
                // "Success".
                performanceTracker.AddMetadata(MyDriveActivationResultDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success");

                // Null-conditional calls cover attempts that failed before the request or response
                // was assigned.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }
            
            return result;
        }

        /// <summary>
        /// For example, attempt 2 with tag T is stored under "MyDriveActivationResult+2" in the
        /// session metadata.
        /// </summary>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            // Converts the exception only to read its tag; a null or empty tag records nothing.
            var errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;
            if (errorTag.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetaDataTracker.AddMetaDataToSession($"{MyDriveActivationResultDiagnosticsMetaDataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
