using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    public class ValidationCriteriaService : IValidationCriteriaService
    {
        /// <summary>
        /// Public so other code can build the same cache key, for example
        /// GetValidationCriteria:ABC123 for account ABC123.
        /// </summary>
        public const string ValidationCriteriaCacheKeyFormat = "GetValidationCriteria:{0}";
        
        private const string ValidationCriteriaServiceDiagnosticsName = "ValidationCriteriaService";
        private const string ValidationCriteriaRequestOperationDiagnosticsName = "ValidationCriteria";
        private const string ValidationCriteriaResultDiagnosticsMetaDataKey = "ValidationCriteriaResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<ValidationCriteriaResponse, ValidationCriteriaResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        private readonly IServiceResultCache _serviceResultCache;

        /// <summary>
        /// Constructor for the ValidationCriteriaService class
        /// </summary>
        /// <param name="responseProcessor">Work out what response to return from the service call</param>
        /// <param name="resultFactory">Service result factory instance used to convert http status codes to service results</param>
        /// <param name="diagnosticsTracker">Instance used to tag api call diagnostics</param>
        /// <param name="requestFactory">The factory used to create http request messages</param>
        /// <param name="httpConnection">The http connection used to make outbound http requests</param>
        /// <param name="serverConfig">The server configuration containing path information for the api's that will be called by this service</param>
        /// <param name="serviceResultCache">The service result cache instance used to store and retrieve service results</param>
        public ValidationCriteriaService(IHttpResponseProcessor responseProcessor,
                                        IRestServiceResultFactory<ValidationCriteriaResponse, ValidationCriteriaResult> resultFactory, 
                                        IDiagnosticsTracker diagnosticsTracker, 
                                        IHttpRequestFactory requestFactory, 
                                        IHttpConnection httpConnection, 
                                        ServerConfiguration serverConfig,
                                        IServiceResultCache serviceResultCache)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _serviceResultCache = serviceResultCache;
        }

        /// <summary>
        /// Async method that gets the validation criteria used by a pension single payment
        /// </summary>
        /// <param name="secureAccountNumber">The customers secure Pension Account Number </param>
        /// <param name="cancellationToken">The cancellationToken used to determine if the http request should be cancelled </param>
        /// <returns>Returns an asynchronous task containing the service result that contains the result of the operation</returns>
        public async Task<ServiceResult<ValidationCriteriaResult>> GetValidationCriteria(string secureAccountNumber, CancellationToken cancellationToken)
        {
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ValidationCriteriaServiceDiagnosticsName, ValidationCriteriaRequestOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies requestMetadata = null;
                HttpResponseMessageWithCookies response = null;
                ServiceResult<ValidationCriteriaResult> result;
                try
                {
                    // The configured path is a format string whose {0} slot receives the secure
                    // account number. Unlike the bank account service, this path is not checked
                    // before use, so a null path throws inside the try block and becomes a failed
                    // result.
                    var uri = string.Format(_serverConfig.Api.PensionSinglePaymentValidationRulesPath, secureAccountNumber);

                    requestMetadata = _requestFactory.CreateWithCookies(uri, HttpMethod.Get);
                    response = await _httpConnection.ExecuteRequestAsync(requestMetadata, cancellationToken).ConfigureAwait(false);

                    // The body is deserialised under the default processing rules before
                    // conversion.
                    var validationCriteriaResponse = await _responseProcessor.ProcessResponse<ValidationCriteriaResponse>(response.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);

                    result = _resultFactory.Convert(validationCriteriaResponse);

                    // Only a result that was reached without an exception is cached, and it is
                    // stored under the account's key. A failed lookup therefore never overwrites a
                    // cached entry.
                    CacheResult(ValidationCriteriaCacheKeyFormat, secureAccountNumber, result);
                }
                catch (System.Exception e)
                {
                    // Exceptions, including cancellation, become a failed result instead of
                    // propagating to the caller.
                    result = _resultFactory.Convert(e);
                }

                // The null-conditional on result means a null result from the factory is tagged as
                // Success.
                performanceTracker.AddMetadata(ValidationCriteriaResultDiagnosticsMetaDataKey, null != result?.Error ? result.Error.ErrorTag : "Success");
                requestMetadata?.RequestMessage.TryDispose();
                // The response is disposed only after it has been processed and the result cached.
                response?.ResponseMessage.TryDispose();

                return result;
            }
        }

        /// <summary>
        /// The key is built from a format string and an identifier, so a null identifier produces a
        /// key with an empty slot.
        /// </summary>
        private void CacheResult<T>(string keyFormat, string identifier, ServiceResult<T> result)
        {
            var key = string.Format(keyFormat, identifier);

            _serviceResultCache.WriteResult(key, result);
        }
    }
}
