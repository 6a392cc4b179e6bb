/*
 * Fetches support information for one policy and product from the API, converts the reply into a
 * service result and stores that result in the shared service result cache. GetPolicySupportAsync
 * validates both inputs, fills the configured path template and sends a GET. It then processes and
 * converts the reply and writes the result under a key built from the secure policy number.
 * Exceptions at any step become error results that are not written to the cache. The outcome is
 * tagged on a performance tracker before the request and response are disposed.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.PolicySupport
{
    /// <inheritdoc cref="IPolicySupportService"/>
    public class PolicySupportService : IPolicySupportService
    {
        /// <summary>
        /// The key holds only the secure policy number and not the product code, so results for two
        /// products of one policy share a key; for ABC the key is GetPolicySupport:ABC.
        /// </summary>
        public const string PolicySupportCacheKeyFormat = "GetPolicySupport:{0}";
        /// <summary>
        /// Names under which the call's timing and outcome appear in the performance tracker.
        /// </summary>
        private const string PolicySupportServiceDiagnosticsName = "PolicySupportService";
        private const string PolicySupportOperationDiagnosticsName = "PolicySupport";
        private const string PolicySupportResultDiagnosticsMetaDataKey = "PolicySupportResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<PolicySupportResponse, PolicySupportResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicySupportService" /> class.
        /// </summary>
        /// <param name="httpConnection">The HTTP connection.</param>
        /// <param name="httpRequestFactory">The HTTP request factory.</param>
        /// <param name="responseProcessor">The response processor.</param>
        /// <param name="resultFactory">The result factory.</param>
        /// <param name="diagnosticsTracker">The diagnostics tracker.</param>
        /// <param name="serviceResultCache">The service result cache.</param>
        /// <param name="serverConfig">The server configuration.</param>
        public PolicySupportService(IHttpConnection httpConnection, IHttpRequestFactory httpRequestFactory, IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<PolicySupportResponse, PolicySupportResult> resultFactory, IDiagnosticsTracker diagnosticsTracker,
            IServiceResultCache serviceResultCache, ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serviceResultCache = serviceResultCache;
            _serverConfig = serverConfig;
        }

        /// <inheritdoc cref="IPolicySupportService.GetPolicySupportAsync" />
        public async Task<ServiceResult<PolicySupportResult>> GetPolicySupportAsync(string securePolicyNumber, string productCode, CancellationToken cancellationToken)
        {
            // Both values fill the path template, so neither may be null or empty.
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            Throw.IfNullOrEmpty(productCode, nameof(productCode));

            using var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PolicySupportServiceDiagnosticsName, PolicySupportOperationDiagnosticsName);
            HttpRequestMessageWithCookies requestMessage = null;
            HttpResponseMessageWithCookies responseMessage = null;
            ServiceResult<PolicySupportResult> result;
            try
            {
                // The configured template takes the secure policy number as placeholder 0 and the
                // product code as placeholder 1.
                var path = string.Format(_serverConfig.Api.PolicySupportPath, securePolicyNumber, productCode);
                requestMessage = _httpRequestFactory.CreateWithCookies(path, HttpMethod.Get);
                responseMessage = await _httpConnection.ExecuteRequestAsync(requestMessage, cancellationToken);
                // Reads the reply as a PolicySupportResponse under the default processing rules
                // before conversion.
                var response = await _responseProcessor.ProcessResponseWithCookies<PolicySupportResponse>(responseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                result = _resultFactory.Convert(response);
                // Reached only when sending, processing and conversion all finish without
                // throwing, so exception results never overwrite a cached entry.
                CacheResult(PolicySupportCacheKeyFormat, securePolicyNumber, result);
            }
            catch (Exception exception)
            {
                // Any exception, cancellation included, is returned as an error result instead of
                // being thrown.
                result = _resultFactory.Convert(exception);
            }

            // Tags the outcome with the error's tag, or Success when there is no error.
            codeBlockPerformanceTracker.AddMetadata(PolicySupportResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");

            // Null-conditional disposal covers a failure before either message was created.
            requestMessage?.RequestMessage.TryDispose();
            responseMessage?.ResponseMessage.TryDispose();

            return result;
        }

        /// <summary>
        /// Fills the key format with the secure policy number and writes the result under that key.
        /// </summary>
        private void CacheResult<T>(string keyFormat, string securePolicyNumber, ServiceResult<T> result)
        {
            var key = string.Format(keyFormat, securePolicyNumber);
            _serviceResultCache.WriteResult(key, result);
        }
    }
}
