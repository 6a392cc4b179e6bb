/*
 * Fetches policies from the API by policy number, singly or as a batch, turns each reply into a
 * service result and records the outcome on a performance tracker. GetPolicyAsync sends one GET to
 * the configured policy path plus the number. It treats a 400 reply as an out-of-hours error built
 * from the body and otherwise hands the reply to the response processor and the result factory.
 * GetPoliciesAsync builds one request per number and lets the request dispatcher run them, routing
 * each reply through ProcessResponse and each failure through OnError. Both report to the caller's
 * callback and append to a shared list that later feeds the diagnostics metadata.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using static Bellalin.Mobile.Application.Support.Error.Exception.Throw;

namespace Bellalin.Mobile.Services.Customer.PolicyRetrieval
{
    /// <inheritdoc cref="IPolicyRetrievalService" />
    public class PolicyRetrievalService : IPolicyRetrievalService
    {
        /// <summary>
        /// Component, operation and metadata key names used for the performance tracker entries.
        /// </summary>
        private const string PolicyRetrievalServiceDiagnosticsName = "PolicyRetrievalService";
        private const string GetPolicyOperationDiagnosticsName = "GetPolicy";
        private const string GetPoliciesOperationDiagnosticsName = "GetPolicies";
        private const string GetPolicyResultDiagnosticsMetaDataKey = "GetPolicyResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpRequestDispatcher _requestDispatcher;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<JObject, PolicyRetrievalResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicyRetrievalService" /> class.
        /// </summary>
        /// <param name="httpConnection">The HTTP connection.</param>
        /// <param name="requestFactory">The request factory.</param>
        /// <param name="responseProcessor">The response processor.</param>
        /// <param name="resultFactory">The result factory.</param>
        /// <param name="requestDispatcher">The request dispatcher.</param>
        /// <param name="diagnosticsTracker">The diagnostics tracker.</param>
        /// <param name="serverConfig">The server configuration.</param>
        public PolicyRetrievalService(IHttpConnection httpConnection, IHttpRequestFactory requestFactory, IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<JObject, PolicyRetrievalResult> resultFactory, IHttpRequestDispatcher requestDispatcher, IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _requestDispatcher = requestDispatcher;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        /// <inheritdoc cref="IPolicyRetrievalService.GetPolicyAsync"/>
        public async Task<ServiceResult<PolicyRetrievalResult>> GetPolicyAsync(string policyNumber, CancellationToken cancellationToken)
        {
            // A null or empty policy number is rejected before any tracker or request is created.
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            // The using declaration disposes the tracker when the method returns, after the
            // outcome metadata has been added.
            using var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PolicyRetrievalServiceDiagnosticsName, GetPolicyOperationDiagnosticsName);
            // Declared outside the try so both messages can still be disposed after an exception.
            HttpRequestMessageWithCookies requestMessage = null;
            HttpResponseMessageWithCookies responseMessage = null;

            ServiceResult<PolicyRetrievalResult> result;
            try
            {
                // The number is appended directly to the configured path, so the path must end
                // where the number belongs; a path of policies/ and number 123 give policies/123.
                requestMessage = _requestFactory.CreateWithCookies(_serverConfig.Api.GetPolicyPath + policyNumber, HttpMethod.Get);
                responseMessage = await _httpConnection.ExecuteRequestAsync(requestMessage, cancellationToken);
                // A 400 reply is read as out-of-hours information instead of going through the
                // response processor, so its body must be JSON that fits OutOfHoursInfo.
                if (responseMessage.ResponseMessage.StatusCode == HttpStatusCode.BadRequest)
                {
                    var content = await responseMessage.ResponseMessage.Content.ReadAsStringAsync();
                    var outOfHoursInfo = JsonConvert.DeserializeObject<OutOfHoursInfo>(content);
                    result = new ServiceResult<PolicyRetrievalResult>(new OutOfHoursError(outOfHoursInfo));
                }
                else
                {
                    var response = await _responseProcessor.ProcessResponse<JObject>(responseMessage.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                    result = _resultFactory.Convert(response);
                }
            }
            catch (Exception exception)
            {
                // Any failure becomes an error result instead of propagating, including
                // cancellation and a body that cannot be deserialized.
                result = _resultFactory.Convert(exception);
            }

            // Records the error's tag, or Success when the result has no error.
            codeBlockPerformanceTracker.AddMetadata(GetPolicyResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");

            // Disposal runs after the result is built, and the null-conditional access covers a
            // failure before the request or response existed.
            requestMessage?.RequestMessage.TryDispose();
            responseMessage?.ResponseMessage.TryDispose();

            return result;
        }

        /// <inheritdoc cref="IPolicyRetrievalService.GetPoliciesAsync"/>
        public async Task GetPoliciesAsync(IEnumerable<string> policyNumbers, Action<ServiceResult<PolicyRetrievalResult>> onResult, CancellationToken cancellationToken)
        {
            // The sequence is materialized once, so the size check and the request creation see
            // the same items; a list with fewer than one number is rejected.
            var policyNumberList = policyNumbers?.ToList();
            IfNullOrSmall(policyNumberList, 1, nameof(policyNumbers));
            IfNull(onResult, nameof(onResult));
            // Collects every result in the order the callbacks add it, so each one can be tagged
            // in diagnostics once all requests have finished.
            var policyRetrievalResults = new List<ServiceResult<PolicyRetrievalResult>>();
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PolicyRetrievalServiceDiagnosticsName, GetPoliciesOperationDiagnosticsName))
            {
                await GetPolicyResponses(policyNumberList, responseMessage => ProcessResponse(responseMessage, onResult, policyRetrievalResults),
                    exception => OnError(exception, onResult, policyRetrievalResults), cancellationToken);
                // Each result gets its own key with its index appended, so the third result is
                // stored under GetPolicyResult+2.
                for (var i = 0; i < policyRetrievalResults.Count; i++)
                {
                    performanceTracker.AddMetadata(string.Format("{0}+{1}", GetPolicyResultDiagnosticsMetaDataKey, i),
                        policyRetrievalResults[i].Error != null ? policyRetrievalResults[i].Error.ErrorTag : "Success");
                }
            }
        }
        #region private methods 

        private async Task GetPolicyResponses(IEnumerable<string> policyNumbers, Func<HttpResponseMessageWithCookies, Task> onNewResponse,
            Func<Exception, Task> onError, CancellationToken cancellationToken)
        {
            // All requests are created up front, one per number, before the dispatcher runs any of
            // them.
            var requests = policyNumbers.Select(policyNumber => _requestFactory.CreateWithCookies(_serverConfig.Api.GetPolicyPath + policyNumber, HttpMethod.Get))
                .ToList();
            await _requestDispatcher.ExecuteRequestsAsync(requests, onNewResponse, onError, cancellationToken);
        }

        private async Task ProcessResponse(HttpResponseMessageWithCookies responseMessage, Action<ServiceResult<PolicyRetrievalResult>> onResult,
            IList<ServiceResult<PolicyRetrievalResult>> resultsCache)
        {
            ServiceResult<PolicyRetrievalResult> result;
            try
            {
                // Unlike the single-policy path, this path has no 400 check, and every reply goes
                // through the cookie-aware processor.
                var response = await _responseProcessor.ProcessResponseWithCookies<JObject>(responseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                result = _resultFactory.Convert(response);
            }
            catch (Exception ex)
            {
                result = _resultFactory.Convert(ex);
            }

            // The callback receives each result as soon as it is ready, while the list is read
            // only after the dispatcher has finished.
            onResult?.Invoke(result);
            resultsCache.Add(result);
        }

        /// <summary>
        /// Runs the conversion on the thread pool, then reports and caches the error result the
        /// same way ProcessResponse does.
        /// </summary>
        private async Task OnError(Exception ex, Action<ServiceResult<PolicyRetrievalResult>> onResult, IList<ServiceResult<PolicyRetrievalResult>> resultsCache)
        {
            await Task.Run(() =>
            {
                var result = _resultFactory.Convert(ex);
                onResult?.Invoke(result);
                resultsCache.Add(result);
            });
        }

        #endregion
    }
}
