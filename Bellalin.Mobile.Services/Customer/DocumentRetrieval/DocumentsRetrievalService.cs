/*
 * Fetches the document list for one policy over HTTP and returns it as a ServiceResult.
 * GetPolicyDocumentsListAsync builds a GET request and runs it through the resilience provider. It
 * processes the response into a PolicyDocumentListRetrievalResponse, converts that with the result
 * factory, then stamps the policy number onto every document in the three lists. Exceptions raised
 * inside the resilient call are converted by the same factory. Both the final outcome and each
 * reported retry error are written to diagnostics.
 */
namespace Bellalin.Mobile.Services.Customer.DocumentRetrieval
{
    using System;
    using System.Collections.Generic;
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
    using Bellalin.Mobile.Models.Customer;
    using Services.Http.Response;
    using Support.Http.Request;
    using Support.Http.Response;
    using Support.Http.Resilience;

    public class DocumentsRetrievalService : IDocumentsRetrievalService
    {
        /// <summary>
        /// Names under which the performance tracker and session metadata record this operation;
        /// the retry key gets a "+attempt" suffix in TrackRetryError.
        /// </summary>
        private const string DocumentRetrievalServiceDiagnosticsName = "DocumentsRetrievalService";
        private const string GetPolicyDocumentsListDiagnosticsMetaDataKey = "GetPolicyDocumentsList";
        private const string GetPolicyDocumentsListResultDiagnosticsMetaDataKey = "GetPolicyDocumentsListResult";
        private const string GetPolicyDocumentsListResultDiagnosticsRetryErrorMetaDataKey = "GetPolicyDocumentsListRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpResilienceProvider _resilienceProvider;
        /// <summary>
        /// Converts both a processed response and an exception into a ServiceResult, so success and
        /// failure leave the method in the same shape.
        /// </summary>
        private readonly IRestServiceResultFactory<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult> _resultFactory;
        private readonly ServerConfiguration _serverConfig;

        public DocumentsRetrievalService
        (
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IDiagnosticsTracker diagnosticsTracker,
            IRestServiceResultFactory<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult> resultFactory,
            IHttpResilienceProvider resilienceProvider,
            ServerConfiguration serverConfig
        )
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _diagnosticsTracker = diagnosticsTracker;
            _resultFactory = resultFactory;
            _serverConfig = serverConfig;
            _resilienceProvider = resilienceProvider;
        }

        /// <summary>
        /// Rejects a null or empty policy number before tracking starts; after that, exceptions
        /// from the request, processing or conversion inside the resilient call become an error
        /// result instead of propagating.
        /// </summary>
        public async Task<ServiceResult<PolicyDocumentListRetrievalResult>> GetPolicyDocumentsListAsync(string policyNumber, CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            ServiceResult<PolicyDocumentListRetrievalResult> result = null;

            // The tracker is disposed at the end of the using block, so the measured span covers
            // the request, the conversion and the disposal of the HTTP messages.
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(DocumentRetrievalServiceDiagnosticsName, GetPolicyDocumentsListDiagnosticsMetaDataKey))
            {
                // Declared outside the lambda so the disposal after the try can reach whichever
                // request and response the last run of the lambda assigned, even when that run
                // threw.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    // Runs the lambda under the standard HTTP policy with the configured retry
                    // count and hands over TrackRetryError, which takes the exception and the
                    // attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync
                    (
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // The policy number is appended directly to the configured path, so
                            // the path must already end where the number belongs; a path of
                            // "policies/docs/" and number "P42" gives "policies/docs/P42".
                            string path = $"{_serverConfig.Api.GetPolicyDocumentsPath}{policyNumber}";

                            httpRequestWithCookies = _requestFactory.CreateWithCookies(path, HttpMethod.Get);

                            httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

                            var response = await _responseProcessor.ProcessResponse<PolicyDocumentListRetrievalResponse>(httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);

                            // Assigned inside the lambda, so a later run overwrites the result of
                            // an earlier one.
                            result = _resultFactory.Convert(response);

                            // Each document is tagged with the policy number it was requested for;
                            // a null list is skipped by the helper.
                            PopulateDocumentsWithPolicyNumber(policyNumber, result.ResultData.CurrentDocuments);
                            PopulateDocumentsWithPolicyNumber(policyNumber, result.ResultData.FutureDocuments);
                            PopulateDocumentsWithPolicyNumber(policyNumber, result.ResultData.ExpiredDocuments);
                        },
                        TrackRetryError
                    );
                }
                catch (Exception ex)
                {
                    result = _resultFactory.Convert(ex);
                }

                // Records the error tag of a failed result, or "Success" when Error is null.
                performanceTracker.AddMetadata(GetPolicyDocumentsListResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");

                // The null-conditionals cover a failure before the request or the response was
                // created.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        private void PopulateDocumentsWithPolicyNumber(string policyNumber, IList<PolicyDocument> documents)
        {
            if (documents != null)
            {
                foreach (var document in documents)
                {
                    document.PolicyNumber = policyNumber;
                }
            }
        }
        
        /// <summary>
        /// Converts the retry exception with the same factory only to read its error tag; a null or
        /// empty tag is not recorded. On attempt 2 the key is
        /// "GetPolicyDocumentsListRetryErrorResult+2".
        /// </summary>
        private void TrackRetryError(System.Exception ex, int retryAttempt)
        {
            var errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;

            if (errorTag.IsNotNullOrEmpty())
            {
                var sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetaDataTracker.AddMetaDataToSession($"{GetPolicyDocumentsListResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
