/*
 * Fetches the beneficiary form values for one policy from the server and returns them as a
 * ServiceResult, writing each successfully converted result to the service result cache. GetValues
 * runs the request, response processing and conversion inside the resilience provider so a failed
 * attempt can be retried, and TrackRetryError records each failed attempt's error tag in session
 * diagnostics. Any exception that escapes the resilience call is converted into an error result
 * rather than thrown. The outcome is recorded as performance metadata, and the last attempt's
 * request and response messages are disposed before returning.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Http.Response;
using System.Net.Http;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class BeneficiariesFormValuesService : IBeneficiariesFormValuesService
    {
        /// <summary>
        /// Public so other code can build the same key. For a policy number "P1" the key is
        /// "GetBeneficiariesFormValues:P1".
        /// </summary>
        public const string BeneficiariesFormValuesCacheKeyFormat = "GetBeneficiariesFormValues:{0}";

        private const string BeneficiariesFormValuesOperationDiagnosticsName = "GetValues";
        /// <summary>
        /// Serves as the performance metadata key for the final outcome and as the prefix of the
        /// per-retry session keys. Retry attempt 2, for example, is stored under
        /// "BeneficiariesFormValuesResult+2".
        /// </summary>
        private const string BeneficiariesFormValuesResultDiagnosticsMetaDataKey = "BeneficiariesFormValuesResult";
        private const string BeneficiariesFormValuesServiceDiagnosticsName = "BeneficiariesFormValuesService";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult> _beneficiariesFormValuesResultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        private readonly IServiceResultCache _serviceResultCache;

        public BeneficiariesFormValuesService(IHttpConnection httpConnection,
                                 IHttpRequestFactory requestFactory,
                                 IHttpResponseProcessor responseProcessor,
                                 IRestServiceResultFactory<BeneficiariesFormValuesResponse, BeneficiariesFormValuesResult> beneficiariesFormValuesResultFactory,
                                 IDiagnosticsTracker diagnosticsTracker,
                                 ServerConfiguration serverConfig,
                                 IHttpResilienceProvider resilienceProvider,
                                 IServiceResultCache serviceResultCache)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _beneficiariesFormValuesResultFactory = beneficiariesFormValuesResultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _resilienceProvider = resilienceProvider;
            _serviceResultCache = serviceResultCache;
        }

        public async Task<ServiceResult<BeneficiariesFormValuesResult>> GetValues(string securePolicyNumber, CancellationToken cancellationToken)
        {
            // A null or empty policy number throws here, before any tracking, request or caching
            // starts.
            Throw.IfNullOrEmpty(securePolicyNumber, "securePolicyNumber");

            ServiceResult<BeneficiariesFormValuesResult> result = null;

            // The tracker is disposed when this block ends, after the outcome metadata has been
            // added and the messages disposed.
            using (var performance = _diagnosticsTracker.GetCodeBlockPerformanceTracker(BeneficiariesFormValuesServiceDiagnosticsName, BeneficiariesFormValuesOperationDiagnosticsName))
            {
                // Declared outside the retry lambda so the messages from the last attempt are
                // still reachable for disposal after the resilience call.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                //retry request if it fails
                try
                {
                    // Each attempt builds a fresh path, request and response. The retry count
                    // comes from server configuration. TrackRetryError is passed as the callback
                    // that receives an exception and an attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience, _serverConfig.Api.DefaultRetryCount, async () =>
                    {
                        //get form values from the server
                        var path = string.Format(_serverConfig.Api.PensionBeneficiariesFormValuesPath, securePolicyNumber);
                        httpRequestWithCookies = _requestFactory.CreateWithCookies(path, HttpMethod.Get);
                        httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken, false);

                        var beneficiariesFormValuesResponse = await _responseProcessor.ProcessResponseWithCookies<BeneficiariesFormValuesResponse>(httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);

                        // Caching happens inside the attempt, so a result is written only if
                        // request, processing and conversion got this far without throwing. The
                        // error result built in the catch below is never cached.
                        result = _beneficiariesFormValuesResultFactory.Convert(beneficiariesFormValuesResponse);
                        CacheResult(BeneficiariesFormValuesCacheKeyFormat, securePolicyNumber, result);
                    }, TrackRetryError);
                }
                catch (System.Exception ex)
                {
                    //respond with an error exception
                    result = _beneficiariesFormValuesResultFactory.Convert(ex);
                }

                // Records the error tag when the result carries an error, otherwise the literal
                // "Success".
                performance.AddMetadata(BeneficiariesFormValuesResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
                // The null-conditional operators cover an exception thrown before a message was
                // assigned, which leaves the variable null.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Builds the key by formatting the policy number into keyFormat, then writes the whole
        /// result under that key.
        /// </summary>
        private void CacheResult<T>(string keyFormat, string securePolicyNumber, ServiceResult<T> result)
        {
            string pensionValueResultCacheKey = string.Format(keyFormat, securePolicyNumber);
            _serviceResultCache.WriteResult(pensionValueResultCacheKey, result);
        }

        /// <summary>
        /// Reuses the result factory's exception conversion only to obtain an error tag. Nothing is
        /// recorded when the conversion yields no error or an empty tag.
        /// </summary>
        private void TrackRetryError(System.Exception ex, int retryAttempt)
        {
            var error = _beneficiariesFormValuesResultFactory.Convert(ex).Error;
            if (error?.ErrorTag.IsNotNullOrEmpty() == true)
            {
                ISessionMetaDataTracker sessionMetaData = _diagnosticsTracker.GetSessionMetaDataTracker();
                // The attempt number suffix keeps each retry's tag under its own session key
                // instead of overwriting one entry.
                sessionMetaData.AddMetaDataToSession($"{BeneficiariesFormValuesResultDiagnosticsMetaDataKey}+{retryAttempt}", error.ErrorTag);
            }
        }
    }
}
