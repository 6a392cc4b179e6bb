/*
 * Exposes the pension REST endpoints for reading and updating a policy's beneficiaries and for
 * reading its funds, its pension summary and its components. Each operation checks the policy
 * number and fills it into a path template from the server configuration. It then sends a request
 * that carries cookies, parses the response, and turns it into a ServiceResult through a
 * per-endpoint result factory. The four read operations also write that result to the shared
 * service result cache. Exceptions raised after the argument check become error results instead of
 * reaching the caller. Every call is timed by a performance tracker and tagged with its outcome.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    /// <summary>
    /// Holds no state of its own beyond the injected dependencies, so concurrent calls share only
    /// the connection, the cache and the tracker.
    /// </summary>
    public class PensionService : IPensionService
    {

        #region Fields

        /// <summary>
        /// The key formats are public so that other code can rebuild a key and read an entry back
        /// from the cache. {0} becomes the policy number; for components it becomes the policy
        /// number, a dash and the date text.
        /// </summary>
        public const string BeneficiariesCacheKeyFormat = "GetBeneficiaries:{0}";

        public const string FundsCacheKeyFormat = "GetFunds:{0}";
        public const string ComponentsCacheKeyFormat = "GetComponents:{0}";

        public const string PensionCacheKeyFormat = "GetPension:{0}";

        /// <summary>
        /// The tracker receives this component name together with one of the operation names below.
        /// </summary>
        private const string PensionServiceDiagnosticsName = "PensionService";

        private const string GetPensionOperationDiagnosticsName = "GetPension";
        private const string PensionComponentResultDiagnosticsName = "GetComponent";

        private const string GetBeneficiariesOperationDiagnosticsName = "GetBeneficiaries";

        private const string UpdateBeneficiariesOperationDiagnosticsName = "UpdateBeneficiaries";

        private const string GetFundsOperationDiagnosticsName = "GetFunds";

        /// <summary>
        /// Metadata keys under which each operation records either an error tag or the result
        /// status.
        /// </summary>
        private const string PensionResultDiagnosticsMetaDataKey = "PensionResult";
        private const string GetComponentDiagnosticsMetaDataKey = "ComponentResult";

        private const string BeneficiariesResultDiagnosticsMetaDataKey = "BeneficiariesResult";

        private const string UpdateBeneficiariesResultDiagnosticsMetaDataKey = "UpdateBeneficiariesResult";

        private const string FundsResultDiagnosticsMetaDataKey = "FundsResult";

        /// <summary>
        /// Appended to the components path when a start date is supplied, giving a trailing "/"
        /// followed by the formatted date.
        /// </summary>
        private const string GetComponentsQueryPathFormat = "/{0}";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;

        /// <summary>
        /// Each factory converts either a parsed response or a caught exception into a typed
        /// ServiceResult.
        /// </summary>
        private readonly IRestServiceResultFactory<BeneficiariesResponse, BeneficiariesResult> _beneficiariesResultFactory;
        private readonly IRestServiceResultFactory<FundsResponse, FundsResult> _fundsResultFactory;
        private readonly IRestServiceResultFactory<PensionResponse, PensionResult> _pensionResultFactory;
        private readonly IRestServiceResultFactory<PensionComponentsResponse, PensionComponentsResult> _pensionComponentResultFactory;

        /// <summary>
        /// Used only by UpdateBeneficiariesAsync, whose non-generic result has no result factory.
        /// </summary>
        private readonly IRestServiceErrorMapper _errorMapper;

        private readonly IDiagnosticsTracker _diagnosticsTracker;

        private readonly IServiceResultCache _serviceResultCache;

        /// <summary>
        /// Supplies the API path templates, each with a {0} placeholder for the policy number.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;
        #endregion

        public PensionService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<BeneficiariesResponse, BeneficiariesResult> beneficiariesResultFactory,
            IRestServiceResultFactory<FundsResponse, FundsResult> fundsResultFactory,
            IRestServiceResultFactory<PensionResponse, PensionResult> pensionResultFactory,
            IRestServiceResultFactory<PensionComponentsResponse, PensionComponentsResult> pensionComponentResultFactory,
            IRestServiceErrorMapper errorMapper,
            IDiagnosticsTracker diagnosticsTracker,
            IServiceResultCache serviceResultCache,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _beneficiariesResultFactory = beneficiariesResultFactory;
            _fundsResultFactory = fundsResultFactory;
            _pensionResultFactory = pensionResultFactory;
            _pensionComponentResultFactory = pensionComponentResultFactory;
            _errorMapper = errorMapper;
            _diagnosticsTracker = diagnosticsTracker;
            _serviceResultCache = serviceResultCache;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<BeneficiariesResult>> GetBeneficiariesAsync(string securePolicyNumber, CancellationToken cancellationToken)
        {
            // Runs outside the try block, so a null or empty policy number throws to the caller
            // instead of being turned into an error result.
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            ServiceResult<BeneficiariesResult> serviceResult;

            // The tracker is disposed when the using block ends, so the measured time covers the
            // request, the response processing and the message disposal.
            using (var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PensionServiceDiagnosticsName, GetBeneficiariesOperationDiagnosticsName))
            {
                // Declared outside the try so the cleanup after the catch can dispose whichever
                // message was actually created. If an earlier step throws, the variable stays null
                // and the ?. skips it.
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    // A malformed template makes string.Format throw, and the catch below turns
                    // that into an error result.
                    var beneficiariesPath = string.Format(_serverConfig.Api.PensionBeneficiariesPath, securePolicyNumber);

                    request = _requestFactory.CreateWithCookies(beneficiariesPath, HttpMethod.Get);

                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken).ConfigureAwait(false);

                    var serviceResponse = await _responseProcessor.ProcessResponseWithCookies<BeneficiariesResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);

                    serviceResult = _beneficiariesResultFactory.Convert(serviceResponse);

                    // Reached only when every step above completed without throwing. The key is
                    // "GetBeneficiaries:" plus the policy number, so each fetch for the same
                    // policy writes to the same key. Because this call sits inside the try, an
                    // exception from the cache write replaces the converted result with an error
                    // result.
                    CacheResult(BeneficiariesCacheKeyFormat, securePolicyNumber, serviceResult);
                }
                catch (Exception ex)
                {
                    // Cancellation also lands here, because OperationCanceledException is an
                    // Exception. A cancelled call therefore returns an error result instead of
                    // throwing.
                    serviceResult = _beneficiariesResultFactory.Convert(ex);
                }

                // Records the error tag when there is one, and otherwise the result's status. The
                // status branch reads ResultData, so it relies on every result without an error
                // carrying data.
                tracker.AddMetadata(BeneficiariesResultDiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? serviceResult.ResultData.Status.ToString());

                // Only the inner request and response messages are disposed, and this happens
                // after the outcome has been recorded.
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }


            return serviceResult;
        }

        public async Task<ServiceResult> UpdateBeneficiariesAsync(IList<Beneficiaries> beneficiaries, string securePolicyNumber,
            CancellationToken cancellationToken)
        {
            // Only null is rejected. An empty list is still posted.
            Throw.IfNull(beneficiaries, nameof(beneficiaries));
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            ServiceResult serviceResult;

            using (var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PensionServiceDiagnosticsName, UpdateBeneficiariesOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    var beneficiariesPath = string.Format(_serverConfig.Api.PensionBeneficiariesPath, securePolicyNumber);

                    // Posts the beneficiaries list to the same path template the read uses,
                    // passing the list to the request factory as the body.
                    request = _requestFactory.CreateWithCookies(beneficiariesPath, HttpMethod.Post, beneficiaries);

                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken).ConfigureAwait(false);

                    // Only 200 OK counts as success here. Any other status leads to
                    // InvalidServerResponseServiceError.
                    var processingRules = new HttpResponseProcessingRules(HttpStatusCode.OK);

                    // This overload returns a plain bool and is not awaited. No body is parsed and
                    // nothing is cached, so an entry written earlier by GetBeneficiariesAsync is
                    // left as it was.
                    serviceResult = _responseProcessor.ProcessResponseWithCookies(response, processingRules)
                        ? new ServiceResult() 
                        : new ServiceResult(new InvalidServerResponseServiceError());
                }
                catch (Exception ex)
                {
                    // With no result factory for the non-generic result, the error mapper turns
                    // the exception into the service error.
                    serviceResult = new ServiceResult(_errorMapper.Map(ex));
                }

                // A successful update is tagged with the fixed text "Success" rather than with a
                // status.
                tracker.AddMetadata(UpdateBeneficiariesResultDiagnosticsMetaDataKey, serviceResult.Error != null ? serviceResult.Error.ErrorTag : "Success");

                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }

        public async Task<ServiceResult<FundsResult>> GetFundsAsync(string securePolicyNumber, CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            ServiceResult<FundsResult> serviceResult;

            using (var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PensionServiceDiagnosticsName, GetFundsOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    // Uses the funds path template, filled with the policy number.
                    var fundsPath = string.Format(_serverConfig.Api.PensionFundsPath, securePolicyNumber);

                    request = _requestFactory.CreateWithCookies(fundsPath, HttpMethod.Get);

                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken).ConfigureAwait(false);

                    var serviceResponse = await _responseProcessor.ProcessResponseWithCookies<FundsResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);

                    serviceResult = _fundsResultFactory.Convert(serviceResponse);

                    // Written under "GetFunds:" plus the policy number. A cache write that throws
                    // turns the result into the error result built in the catch.
                    CacheResult(FundsCacheKeyFormat, securePolicyNumber, serviceResult);
                }
                catch (Exception ex)
                {
                    // Every exception from the request, the processing or the cache write ends up
                    // as a funds error result.
                    serviceResult = _fundsResultFactory.Convert(ex);
                }


                // Same outcome tagging as the other read operations, and it likewise assumes
                // ResultData is present when Error is null.
                tracker.AddMetadata(FundsResultDiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? serviceResult.ResultData.Status.ToString());

                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;

        }

        public async Task<ServiceResult<PensionResult>> GetPensionAsync(string securePolicyNumber, CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            ServiceResult<PensionResult> serviceResult;

            using (var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PensionServiceDiagnosticsName, GetPensionOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    // Uses the pension path template, filled with the policy number.
                    var pensionPath = string.Format(_serverConfig.Api.PensionPath, securePolicyNumber);

                    request = _requestFactory.CreateWithCookies(pensionPath, HttpMethod.Get);

                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken).ConfigureAwait(false);

                    var serviceResponse = await _responseProcessor.ProcessResponseWithCookies<PensionResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);

                    serviceResult = _pensionResultFactory.Convert(serviceResponse);

                    // Written under "GetPension:" plus the policy number.
                    CacheResult(PensionCacheKeyFormat, securePolicyNumber, serviceResult);
                }
                catch (Exception ex)
                {
                    serviceResult = _pensionResultFactory.Convert(ex);
                }

                // Tags the pension outcome with the error tag or the pension status.
                tracker.AddMetadata(PensionResultDiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? serviceResult.ResultData.Status.ToString());

                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }

        /// <summary>
        /// The optional start date narrows the components request. When it is null, the plain
        /// components path is used.
        /// </summary>
        public async Task<ServiceResult<PensionComponentsResult>> GetComponentsAsync(string securePolicyNumber, CancellationToken cancellationToken, DateTime? startDate = null)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            ServiceResult<PensionComponentsResult> serviceResult;

            using (var tracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PensionServiceDiagnosticsName, PensionComponentResultDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    var fundsPath =  string.Format(_serverConfig.Api.PensionComponentsPath, securePolicyNumber);

                    // The date is formatted with the ISO 8601 date pattern constant. Without a
                    // date the text is empty, and the next line uses that emptiness to pick the
                    // path.
                    var requestStartDate = startDate.HasValue ? startDate.Value.ToString(DateTimeValueConverterStrings.ISO8601Date) : string.Empty;
                    // With a date, the path becomes the filled template followed by "/" and the
                    // date text. Without one, it is the filled template unchanged.
                    var fundsPathWithQueryString = requestStartDate.IsNotNullOrEmpty() ? fundsPath + string.Format(GetComponentsQueryPathFormat, requestStartDate) : fundsPath;

                    request = _requestFactory.CreateWithCookies(fundsPathWithQueryString, HttpMethod.Get);

                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken).ConfigureAwait(false);

                    var serviceResponse = await _responseProcessor.ProcessResponseWithCookies<PensionComponentsResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);

                    serviceResult = _pensionComponentResultFactory.Convert(serviceResponse);

                    // The identifier always has a dash, even with no date. Policy P1 with no date
                    // caches under "GetComponents:P1-", and each distinct date gets its own entry.
                    // Readers of the cache must build the same composite key.
                    CacheResult(ComponentsCacheKeyFormat, securePolicyNumber + "-" + requestStartDate, serviceResult);
                }
                catch (Exception ex)
                {
                    // Failures from the date formatting, the request, the processing or the cache
                    // write all become a components error result.
                    serviceResult = _pensionComponentResultFactory.Convert(ex);
                }


                // Records the components outcome under its own metadata key.
                tracker.AddMetadata(GetComponentDiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? serviceResult.ResultData.Status.ToString());

                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }

        /// <summary>
        /// Builds the key by putting the identifier into the format's {0} and stores the whole
        /// ServiceResult, including any error it carries. Callers invoke it inside their try
        /// blocks, so an exception here becomes their error result.
        /// </summary>
        private void CacheResult<T>(string keyFormat, string identifier, ServiceResult<T> result)
        {
            var key = string.Format(keyFormat, identifier);

            _serviceResultCache.WriteResult(key, result);
        }
    }
}
