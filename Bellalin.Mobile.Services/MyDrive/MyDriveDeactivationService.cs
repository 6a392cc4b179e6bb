/*
 * Asks the server to deactivate with an HTTP POST to the configured path and reports success or an
 * error as a ServiceResult with no payload. Deactivate runs the request inside the resilience
 * provider's retry wrapper; each attempt builds a new request, sends it and checks the response
 * status against success codes plus 400 Bad Request. MapError turns exceptions into errors both
 * for the final catch and for TrackRetryError, which writes tags to session metadata.
 */
using System;
using System.Collections.Generic;
using System.Net;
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
    public class MyDriveDeactivationService : IMyDriveDeactivationService
    {
        private const string MyDriveDeactivationServiceDiagnosticsName = "MyDriveDeactivationService";
        private const string MyDriveDeactivationOperationDiagnosticsName = "MyDriveDeactivation";
        /// <summary>
        /// Tags the final outcome on the performance tracker and, with a "+attempt" suffix, keys
        /// the per-retry session metadata.
        /// </summary>
        private const string MyDriveDeactivationResultDiagnosticsMetaDataKey = "MyDriveDeactivationResult";

        private readonly ServerConfiguration _serverConfig;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceErrorMapper _errorMapper;

        public MyDriveDeactivationService(ServerConfiguration serverConfig,
                                          IDiagnosticsTracker diagnosticsTracker,
                                          IHttpResilienceProvider resilienceProvider,
                                          IHttpRequestFactory requestFactory,
                                          IHttpConnection httpConnection,
                                          IHttpResponseProcessor responseProcessor,
                                          IRestServiceErrorMapper errorMapper)
        {
            _serverConfig = serverConfig;
            _diagnosticsTracker = diagnosticsTracker;
            _resilienceProvider = resilienceProvider;
            _requestFactory = requestFactory;
            _httpConnection = httpConnection;
            _responseProcessor = responseProcessor;
            _errorMapper = errorMapper;
        }

        public async Task<ServiceResult> Deactivate(CancellationToken cancellationToken)
        {
            // Only a true return from the processor replaces this; a false return leaves the
            // default in place.
            ServiceResult result = ServiceResult.Default();

            // Checked outside the try block, so a missing or empty path throws from Deactivate
            // instead of becoming an error result.
            Throw.IfNullOrEmpty(_serverConfig.Api.MyDriveDeactivationPath, nameof(_serverConfig.Api.MyDriveDeactivationPath));

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MyDriveDeactivationServiceDiagnosticsName, MyDriveDeactivationOperationDiagnosticsName))
            {
                // Reassigned on each attempt, so only the last attempt's messages are disposed
                // below; they stay null if creation fails first.
                Components.Http.Models.HttpRequestMessageWithCookies httpRequestWithCookies = null;
                Components.Http.Models.HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                                                                          _serverConfig.Api.DefaultRetryCount,
                                                                          async () =>
                                                                          {
                                                                              httpRequestWithCookies = _requestFactory.CreateWithCookies(_serverConfig.Api.MyDriveDeactivationPath,
                                                                                                                                         HttpMethod.Post);
                                                                              httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

                                                                              // Rebuilt on every attempt from all success codes in
                                                                              // HttpStatusCodeGroups plus 400 Bad Request, so a
                                                                              // 400 reply is an accepted code under these rules.
                                                                              var acceptedResponseCodes = new List<HttpStatusCode>();
                                                                              acceptedResponseCodes.AddRange(Services.Support.Http.Response.HttpStatusCodeGroups.AllSuccessCodes);
                                                                              acceptedResponseCodes.Add(HttpStatusCode.BadRequest);

                                                                              // This call returns a bool rather than a
                                                                              // deserialized body, since the deactivation reply
                                                                              // content is not read.
                                                                              if (_responseProcessor.ProcessResponse(httpResponseWithCookies.ResponseMessage, new HttpResponseProcessingRules(acceptedResponseCodes)))
                                                                              {
                                                                                  // The parameterless constructor serves as the
                                                                                  // success result.
                                                                                  result = new ServiceResult();
                                                                              };

                                                                          }, TrackRetryError);
                }
                catch (Exception ex)
                {
                    // Exceptions leaving the wrapper are mapped through MapError and returned as
                    // an error result instead of thrown.
                    result = new ServiceResult(MapError(ex));
                }

                // Uses the error's tag when the result carries an error, otherwise the literal
                // "Success".
                performanceTracker.AddMetadata(MyDriveDeactivationResultDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success");

                // Null-conditional calls cover attempts that failed before the request or response
                // was assigned.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }
            return result;
        }

        /// <summary>
        /// For example, a failure with tag T on attempt 3 is stored under
        /// "MyDriveDeactivationResult+3".
        /// </summary>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            // Uses MapError so retry entries carry the same tags as the final error; a null or
            // empty tag records nothing.
            var errorTag = MapError(ex).ErrorTag;
            if (errorTag.IsNotNullOrEmpty())
            {
                var sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetaDataTracker.AddMetaDataToSession($"{MyDriveDeactivationResultDiagnosticsMetaDataKey}+{retryAttempt}", errorTag);
            }
        }

        /// <summary>
        /// Shared by the final catch and the retry callback, so both map exceptions the same way.
        /// </summary>
        private ServiceError MapError(Exception ex) => _errorMapper.Map(ex);
    }
}
