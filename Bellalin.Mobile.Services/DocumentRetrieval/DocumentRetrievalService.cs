/*
 * Downloads one policy document as raw bytes over HTTP. GetPolicyDocument checks the id, builds a
 * cookie-carrying GET request from a configured path template, sends it through the shared
 * connection and turns the reply into a ServiceResult. An OK status goes through
 * ProcessResponseContent, any other status becomes a DocumentRetrievalServiceError, and any
 * exception inside the try is converted by the result factory. The whole call is timed by a
 * performance tracker, which also records the outcome tag before it is disposed.
 */
using System;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.DocumentRetrieval
{
    public class DocumentRetrievalService : IDocumentRetrievalService
    {
        const string GetPolicyDocumentResultDiagnosticsMetaDataKey = "GetPolicyDocumentResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IRestServiceResultFactory<byte[], PolicyDocumentRetrievalResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public DocumentRetrievalService(
            IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IRestServiceResultFactory<byte[], PolicyDocumentRetrievalResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<PolicyDocumentRetrievalResult>> GetPolicyDocument(
            string documentId, CancellationToken cancellationToken)
        {
            // This check runs before the try, so a null or empty id throws to the caller instead
            // of being turned into an error result.
            Throw.IfNullOrEmpty(documentId, nameof(documentId));

            ServiceResult<PolicyDocumentRetrievalResult> result;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                "DocumentRetrievalService", "GetPolicyDocument"))
            {
                try
                {
                    // The id is inserted verbatim into the configured template; for example, a
                    // template of "policies/{0}/document" and the id "A12" give
                    // "policies/A12/document".
                    string requestPath = string.Format(_serverConfig.Api.GetPolicyDocumentPath, documentId);
                    var request = _httpRequestFactory.CreateWithCookies(requestPath, HttpMethod.Get);

                    var httpResponseMessageWithCookies = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);

                    HttpResponseMessage response = httpResponseMessageWithCookies.ResponseMessage;

                    // Only 200 OK counts as success; any other status, such as 204 or 404, yields
                    // a DocumentRetrievalServiceError rather than an exception.
                    result = response.StatusCode == HttpStatusCode.OK
                        ? await ProcessResponseContent(response.Content)
                        : new ServiceResult<PolicyDocumentRetrievalResult>(new DocumentRetrievalServiceError());
                }
                catch (Exception ex)
                {
                    // Any exception from building, sending or reading the request lands here. The
                    // error mapper matches on exact type, so, for example, a TaskCanceledException
                    // becomes a TimeOutServiceError.
                    result = _resultFactory.Convert(ex);
                } 

                // Records the error's tag, e.g. "DocumentRetrievalError" for a non-OK status, or
                // "Success" otherwise, while the tracker is still open.
                performanceTracker.AddMetadata(GetPolicyDocumentResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
            }

            return result;
        }

        /// <summary>
        /// Reads the whole body into memory and requires at least one byte. Because this is awaited
        /// inside the try of GetPolicyDocument, a failed check is converted into an error result
        /// there.
        /// </summary>
        private async Task<ServiceResult<PolicyDocumentRetrievalResult>> ProcessResponseContent(HttpContent responseContent)
        {
            byte[] content = await responseContent.ReadAsByteArrayAsync();
            Throw.IfNullOrSmall(content, 1, nameof(content));

            return new ServiceResult<PolicyDocumentRetrievalResult>(
                new PolicyDocumentRetrievalResult(content));
        }
    }
}
