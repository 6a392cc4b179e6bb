/*
 * Retrieves group accounts over HTTP, either one at a time with retries or as a batch whose
 * outcomes are streamed to a caller callback. The single path follows the same pattern as the
 * policy documents service: a GET built from a formatted path runs under the resilience provider,
 * its response is processed as a raw JObject and converted by the result factory, and exceptions
 * are converted instead of thrown. The batch path builds every request up front and lets the
 * request dispatcher execute them. It turns each response or error into a ServiceResult, hands it
 * to onResult and keeps it in a shared list, which is then written to the performance tracker with
 * one indexed entry per result.
 */
namespace Bellalin.Mobile.Services.Customer.GroupAccountRetrieval
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Application.Support.Configuration.Models;
    using Application.Support.Diagnostics;
    using Application.Support.Error.Exception;
    using Application.Support.Extensions;
    using Application.Support.Injection;
    using Application.Support.Logging;
    using Bellalin.Mobile.Components.Http.Connection;
    using Bellalin.Mobile.Components.Http.Models;
    using Models;
    using Newtonsoft.Json.Linq;
    using Services.Http.Response;
    using Support.Http.Request;
    using Support.Http.Response;
    using Support.Http.Resilience;

    public class GroupAccountRetrievalService : IGroupAccountRetrievalService
    {
        private const string GroupAccountRetrievalServiceDiagnosticsName = "GroupAccountRetrievalService";
        private const string GetGroupAccountOperationDiagnosticsName = "GetGroupAccount";
        private const string GetGroupAccountsOperationDiagnosticsName = "GetGroupAccounts";
        private const string GetGroupAccountResultDiagnosticsMetadataKey = "GetGroupAccountResult";
        private const string GetGroupAccountResultDiagnosticsRetryErrorMetadataKey = "GetGroupAccountRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        /// <summary>
        /// Used only by the batch path; the single path sends through _httpConnection.
        /// </summary>
        private readonly IHttpRequestDispatcher _requestDispatcher;
        private readonly IHttpResponseProcessor _responseProcessor;
        /// <summary>
        /// Works on JObject, so the response body stays untyped and shaping it into
        /// GroupAccountRetrievalResult is left to the factory.
        /// </summary>
        private readonly IRestServiceResultFactory<JObject, GroupAccountRetrievalResult> _resultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public GroupAccountRetrievalService(
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<JObject, GroupAccountRetrievalResult> resultFactory,
            IHttpRequestDispatcher requestDispatcher,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _requestDispatcher = requestDispatcher;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Throws for a null or empty account number; after that, exceptions raised inside the
        /// resilient call end up as an error result rather than propagating.
        /// </summary>
        public async Task<ServiceResult<GroupAccountRetrievalResult>> GetGroupAccountAsync(string groupAccountNumber, CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(groupAccountNumber, nameof(groupAccountNumber));

            ServiceResult<GroupAccountRetrievalResult> result = null;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(GroupAccountRetrievalServiceDiagnosticsName, GetGroupAccountOperationDiagnosticsName))
            {
                // Kept outside the lambda so the disposal below reaches the request and response
                // from the last attempt.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // The account number is inserted at the {0} placeholder of the
                            // configured path, so "accounts/{0}/detail" with "G7" yields
                            // "accounts/G7/detail".
                            httpRequestWithCookies = _requestFactory.CreateWithCookies(string.Format(_serverConfig.Api.GetGroupAccountPath, groupAccountNumber), HttpMethod.Get);
                            httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

                            JObject response = await _responseProcessor.ProcessResponse<JObject>(httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                            result = _resultFactory.Convert(response);
                        },
                        TrackGroupAccountRetryError);
                }
                catch (Exception ex)
                {
                    result = _resultFactory.Convert(ex);
                }

                // Records "Success" or the error tag for the single result under one key.
                performanceTracker.AddMetadata(GetGroupAccountResultDiagnosticsMetadataKey, result.Error != null ? result.Error.ErrorTag : "Success");

                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Returns nothing itself; every per-account outcome, success or failure, reaches the
        /// caller only through onResult.
        /// </summary>
        public async Task GetGroupAccountsAsync(IEnumerable<string> groupAccountNumbers, Action<ServiceResult<GroupAccountRetrievalResult>> onResult, CancellationToken cancellationToken)
        {
            // Materialised once so the check below and the request building work on the same
            // items.
            var groupAccountNumberList = groupAccountNumbers?.ToList();

            Throw.IfNullOrSmall(groupAccountNumberList, 1, nameof(groupAccountNumbers));
            Throw.IfNull(onResult, nameof(onResult));

            var groupAccountRetrievalResults = new List<ServiceResult<GroupAccountRetrievalResult>>();

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(GroupAccountRetrievalServiceDiagnosticsName, GetGroupAccountsOperationDiagnosticsName))
            {
                // Both callbacks append to groupAccountRetrievalResults, which is read only after
                // the dispatcher's task has completed.
                await GroupAccountResponses(
                    groupAccountNumberList,
                    responseMessage => ProcessResponse(responseMessage, onResult, groupAccountRetrievalResults),
                    exception => OnError(exception, onResult, groupAccountRetrievalResults),
                    cancellationToken);

                // Keys carry the list index, e.g. "GetGroupAccountResult+0" and
                // "GetGroupAccountResult+1"; the index follows the order in which the callbacks
                // added results, not a lookup by account number.
                for (int i = 0; i < groupAccountRetrievalResults.Count; i++)
                {
                    performanceTracker.AddMetadata(
                        string.Format("{0}+{1}", GetGroupAccountResultDiagnosticsMetadataKey, i),
                        groupAccountRetrievalResults[i].Error != null ? groupAccountRetrievalResults[i].Error.ErrorTag : "Success");
                }
            }
        }

        /// <summary>
        /// Creates one GET request per account number, all before any is sent, and passes them with
        /// both callbacks to the dispatcher in a single call.
        /// </summary>
        private async Task GroupAccountResponses(
            IEnumerable<string> groupAccountNumbers,
            Func<HttpResponseMessageWithCookies, Task> onNewResponse,
            Func<Exception, Task> onError,
            CancellationToken cancellationToken)
        {
            var requests =
                groupAccountNumbers
                .Select(groupAccountNumber => _requestFactory.CreateWithCookies(string.Format(_serverConfig.Api.GetGroupAccountPath, groupAccountNumber), HttpMethod.Get))
                .ToList();

            await _requestDispatcher.ExecuteRequestsAsync(requests, onNewResponse, onError, cancellationToken);
        }

        /// <summary>
        /// Invoked per response; processing and conversion failures are caught and converted here,
        /// so a bad response becomes an error result for that account and this callback does not
        /// throw.
        /// </summary>
        private async Task ProcessResponse(
            HttpResponseMessageWithCookies responseMessage,
            Action<ServiceResult<GroupAccountRetrievalResult>> onResult,
            IList<ServiceResult<GroupAccountRetrievalResult>> resultsCache)
        {
            ServiceResult<GroupAccountRetrievalResult> result;

            try
            {
                // Unlike the single path, the whole message with its cookies is handed to the
                // processor rather than only its ResponseMessage.
                var response = await _responseProcessor.ProcessResponseWithCookies<JObject>(
                        responseMessage,
                        HttpResponseProcessingRules.DefaultProcessingRules);

                result = _resultFactory.Convert(response);
            }
            catch (Exception ex)
            {
                result = _resultFactory.Convert(ex);
            }

            // The caller sees each result before it is stored for the diagnostics loop.
            onResult?.Invoke(result);
            resultsCache.Add(result);
        }

        /// <summary>
        /// Handles an exception reported by the dispatcher like a failed response: it is converted,
        /// passed to onResult and cached. The work is synchronous, so a completed task is returned
        /// to fit the Func&lt;Exception, Task&gt; shape.
        /// </summary>
        private Task OnError(
            Exception ex,
            Action<ServiceResult<GroupAccountRetrievalResult>> onResult,
            IList<ServiceResult<GroupAccountRetrievalResult>> resultsCache)
        {
            var result = _resultFactory.Convert(ex);

            onResult?.Invoke(result);
            resultsCache.Add(result);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Only a non-empty error tag is recorded, under a key such as
        /// "GetGroupAccountRetryErrorResult+1" for attempt 1.
        /// </summary>
        private void TrackGroupAccountRetryError(Exception ex, int retryAttempt)
        {
            var errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;

            if (errorTag.IsNotNullOrEmpty())
            {
                var sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetaDataTracker.AddMetaDataToSession($"{GetGroupAccountResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
