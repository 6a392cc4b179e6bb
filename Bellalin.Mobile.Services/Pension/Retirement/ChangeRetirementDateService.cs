using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Pension.Retirement
{
    /// <summary>
    ///     Concrete implementation of <see cref="IChangeRetirementDateService" /> that provides methods for interaction with
    ///     Change Retirement Date RESTful services.
    /// </summary>
    public class ChangeRetirementDateService : IChangeRetirementDateService
    {
        /// <summary>
        ///     Format for the get retirement caveat cache key. The first formatter token is a security provider specific secure
        ///     policy number for the given retirement; e.g. "GetRetirementCaveats:SecurePolicyNumber".
        /// </summary>
        public const string GetRetirementCaveatsCacheKeyFormat = "GetRetirementCaveats:{0}";

        /// <summary>
        /// Service and operation names identify this service's code blocks in performance tracking.
        /// </summary>
        private const string ChangeRetirementDateServiceDiagnosticsName = "ChangeRetirementDateService";
        private const string GetRetirementCaveatsOperationDiagnosticsName = "GetRetirementCaveats";
        private const string RetirementCaveatsResultDiagnosticsMetaDataKey = "RetirementCaveatsResult";
        /// <summary>
        /// The retry attempt number is appended to this key, e.g.
        /// "RetirementCaveatsRetryErrorResult+2" for the second retry, so each attempt's error gets
        /// its own session entry.
        /// </summary>
        private const string RetirementCaveatsResultDiagnosticsRetryErrorMetadataKey = "RetirementCaveatsRetryErrorResult";

        private const string UpdateNewRetirementDateOperationDiagnosticsName = "UpdateNewRetirementDate";
        private const string NewRetirementDateResultDiagnosticsMetaDataKey = "NewRetirementDateResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult> _caveatsResultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IRestServiceErrorMapper _errorMapper;
 
        /// <summary>
        ///     Constructs the service with the given argument.
        /// </summary>
        /// <param name="httpConnection">
        ///     An implementation of <see cref="IHttpConnection" />, to execute service calls.
        /// </param>
        /// <param name="requestFactory">
        ///     An implementation of <see cref="IHttpRequestFactory" />, to create service request objects.
        /// </param>
        /// <param name="responseProcessor">
        ///     An implementation of <see cref="IHttpResponseProcessor" />, to process HTTP service responses.
        /// </param>
        /// <param name="caveatsResultFactory">
        ///     An implementation of <see cref="IRestServiceResultFactory{TResponse,TResult}" /> that converts
        ///     <see cref="ChangeRetirementDateCaveatsResponse" /> objects to the service result type
        ///     <see cref="ChangeRetirementDateCaveatsResult" />.
        /// </param>
        /// <param name="diagnosticsTracker">
        ///     An implementation of <see cref="IDiagnosticsTracker" />, to handle tracking of diagnostics event
        ///     information.
        /// </param>
        /// <param name="serverConfig">
        ///     The application server configuration.
        /// </param>
        /// <param name="serviceResultCache">
        ///     An implementation of <see cref="IServiceResultCache" />, to provide caching of service call results.
        /// </param>
        /// <param name="resilienceProvider">
        ///     An implementation of <see cref="IHttpResilienceProvider" />, to provide HTTP request resilience.
        /// </param>
        /// <param name="errorMapper">
        ///     An implementation of <see cref="IRestServiceErrorMapper"/>, to map a service exception to an error object.
        /// </param>
        public ChangeRetirementDateService
        (
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<ChangeRetirementDateCaveatsResponse, ChangeRetirementDateCaveatsResult> caveatsResultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig,
            IServiceResultCache serviceResultCache,
            IHttpResilienceProvider resilienceProvider,
            IRestServiceErrorMapper errorMapper
        )
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _caveatsResultFactory = caveatsResultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _serviceResultCache = serviceResultCache;
            _resilienceProvider = resilienceProvider;
            _errorMapper = errorMapper;
        }

        #region - - - - - - IChangeRetirementDateService methods - - - - - -

        /// <summary>
        ///     Executes a get retirement caveats request. The method will handle identifying the request endpoint, constructing the
        ///     service request and deserializing the service response.
        /// </summary>
        /// <param name="securePolicyNumber">
        ///     A security provider specific secure policy number for the given retirement.
        /// </param>
        /// <param name="cancellationToken">
        ///     A <see cref="CancellationToken" /> to allow the operation cancelling in the middle or before execution.
        /// </param>
        /// <returns>
        ///     An awaitable <see cref="ServiceResult{T}" /> with a value of
        ///     <see cref="ChangeRetirementDateCaveatsResult" />.
        /// </returns>
        public async Task<ServiceResult<ChangeRetirementDateCaveatsResult>> GetCaveatsAsync(string securePolicyNumber,
            CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            // The result starts as an unknown error so that, if the resilient call neither assigns
            // a result nor throws, the caller still gets a failure rather than a null result.
            var result = new ServiceResult<ChangeRetirementDateCaveatsResult>(new UnknownServiceError());

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ChangeRetirementDateServiceDiagnosticsName,
                GetRetirementCaveatsOperationDiagnosticsName))
            {
                // These are declared outside the resilient delegate so the messages from the final
                // attempt can be disposed after the retries finish.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount, async () =>
                        {
                            var requestUri = string.Format(_serverConfig.Api.PensionRetirementCaveatsPath,
                                securePolicyNumber);

                            httpRequestWithCookies = _requestFactory.CreateWithCookies(requestUri, HttpMethod.Get);
                            httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies,
                                cancellationToken);

                            var response =
                                await _responseProcessor
                                    .ProcessResponseWithCookies<ChangeRetirementDateCaveatsResponse>(
                                        httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);

                            // Each attempt overwrites the result, so after retries only the
                            // outcome of the last attempt that got this far is kept.
                            result = _caveatsResultFactory.Convert(response);

                            // Caching happens inside the retried delegate, after conversion, so a
                            // result is written under the key for this policy number only when the
                            // request, processing and conversion all complete without throwing. A
                            // converted result that carries an error is cached the same way as a
                            // success.
                            CacheResult(GetRetirementCaveatsCacheKeyFormat, securePolicyNumber, result);
                        }, TrackRetirementDateCaveatsRetryError);
                }
                catch (Exception ex)
                {
                    // Exceptions that escape the resilience policy, including cancellation, are
                    // converted by the same factory used for responses, so the method reports
                    // failures through the result instead of throwing.
                    result = _caveatsResultFactory.Convert(ex);
                }

                // The metadata is "Success" only when the final result has no error; otherwise the
                // error tag is recorded.
                performanceTracker.AddMetadata(RetirementCaveatsResultDiagnosticsMetaDataKey, result.Error?.ErrorTag ?? "Success");

                // Disposal runs after the try/catch and only for the last request and response
                // assigned, because the variables are reassigned on every attempt. An exception
                // thrown by the tracker above would skip these lines.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        ///     Executes a change new retirement date request. The method composes the necessary service request and deserializes
        ///     the service response.
        /// </summary>
        /// <param name="securePolicyNumber">
        ///     A security provider specific secure policy number for the given retirement.
        /// </param>
        /// <param name="newRetirementDate">
        ///     A new retirement date to be applied to the existing retirement policy.
        /// </param>
        /// <param name="cancellationToken">
        ///     A <see cref="CancellationToken" /> to allow the operation cancelling in the middle or before execution.
        /// </param>
        /// <returns>
        ///     An awaitable <see cref="ServiceResult" />.
        /// </returns>
        public async Task<ServiceResult> ChangeRetirementDateAsync(string securePolicyNumber,
            DateTime newRetirementDate,
            CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            ServiceResult result;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ChangeRetirementDateServiceDiagnosticsName,
                UpdateNewRetirementDateOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    var requestUri = string.Format(_serverConfig.Api.PensionRetirementChangeRetirementDatePath,
                        securePolicyNumber);

                    // The date is sent as a string in the short date format, so only the date part
                    // of newRetirementDate reaches the server and any time part is dropped.
                    var request =
                        new ChangeRetirementDateRequest(newRetirementDate.ToString(DateTimeValueConverterStrings
                            .ShortDateFormatString));

                    httpRequestWithCookies = _requestFactory.CreateWithCookies(requestUri, HttpMethod.Post, request);
                    httpResponseWithCookies =
                        await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

                    // Processing is used for its checks only; this overload returns no body, and
                    // the result below depends only on the status code.
                    _responseProcessor.ProcessResponseWithCookies(httpResponseWithCookies,
                        HttpResponseProcessingRules.DefaultProcessingRules);

                    // Only 200 OK counts as success. Any other status that gets past processing,
                    // including other 2xx codes, becomes an invalid server response error.
                    result = httpResponseWithCookies.ResponseMessage.StatusCode == HttpStatusCode.OK
                        ? new ServiceResult()
                        : new ServiceResult(new InvalidServerResponseServiceError());
                }
                catch (Exception ex)
                {
                    // Unlike the caveats call, this path is not retried, and exceptions are mapped
                    // by the general error mapper rather than by a result factory.
                    result = new ServiceResult(_errorMapper.Map(ex));
                }

                performanceTracker.AddMetadata(NewRetirementDateResultDiagnosticsMetaDataKey,
                    result.Error != null ? result.Error.ErrorTag : "Success");

                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// The key is built from the format with the policy number as its only token, e.g.
        /// "GetRetirementCaveats:ABC" for "ABC".
        /// </summary>
        private void CacheResult<T>(string keyFormat, string securePolicyNumber, ServiceResult<T> result)
        {
            var requestKeyFormat = string.Format(keyFormat, securePolicyNumber);

            _serviceResultCache.WriteResult(requestKeyFormat, result);
        }

        /// <summary>
        /// Called for each failed attempt that is retried. It records the attempt's error tag in
        /// session diagnostics and does not change the result that is returned.
        /// </summary>
        private void TrackRetirementDateCaveatsRetryError(Exception ex, int retryAttempt)
        {
            var retirementCaveatServiceResult = _caveatsResultFactory.Convert(ex);

            // Errors without a tag are not recorded, so the session holds entries only for
            // attempts whose error could be identified.
            if (retirementCaveatServiceResult.Error?.ErrorTag.IsNotNullOrEmpty() == true)
            {
                var sessionNestedDiagnosticsTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionNestedDiagnosticsTracker.AddMetaDataToSession($"{RetirementCaveatsResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}",
                    retirementCaveatServiceResult.Error.ErrorTag);
            }
        }

        #endregion
    }
}
