/*
 * Reads and writes the customer's communication preferences over HTTP and reports each outcome as
 * a ServiceResult. Both methods open a performance tracker and build a cookie-carrying request
 * from a configured path. They send it, process the response and convert any exception through the
 * result factory. Then they tag the tracker with the error tag or "Success" and dispose the
 * underlying request and response messages. Retrieval converts the deserialized body through the
 * factory. Update sends the preferences as the PUT body and, on a valid response, returns the
 * submitted preferences instead of a body. Neither call retries.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Preferences.Communication
{
    /// <summary>
    /// Default implementation of <see cref="ICommunicationPreferencesService"/> to interact with an external service.
    /// </summary>
    public class CommunicationPreferencesService : ICommunicationPreferencesService
    {
        /// <summary>
        /// Retrieve and update are timed as separate operations under one service name, each with
        /// its own result metadata key.
        /// </summary>
        private const string DiagnosticsServiceName = "CommunicationPreferencesService";
        private const string DiagnosticsRetrieveOperationName = "RetrieveCommunicationPreferences";
        private const string DiagnosticsRetrieveMetadataKeyResult = "RetrieveCommunicationPreferencesResult";
        private const string DiagnosticsUpdateOperationName = "UpdateCommunicationPreferences";
        private const string DiagnosticsUpdateMetadataKeyResult = "UpdateCommunicationPreferencesResult";

        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        private readonly IRestServiceResultFactory<CommunicationPreferencesResponse, CommunicationPreferencesResult> _resultFactory;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Public constructor containing all dependencies.
        /// </summary>
        /// <param name="diagnosticsTracker">Diagnostics tracker implementation.</param>
        /// <param name="requestFactory">HTTP request factory for requests sent to communication preferences endpoint.</param>
        /// <param name="httpConnection">HTTP connection for HTTP requests.</param>
        /// <param name="responseProcessor">Response processor.</param>
        /// <param name="resultFactory">Rest service result factory implementation.</param>
        /// <param name="serverConfig">Injected <see cref="ServerConfiguration"/> configuration.</param>
        public CommunicationPreferencesService(IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<CommunicationPreferencesResponse, CommunicationPreferencesResult> resultFactory,
            ServerConfiguration serverConfig)
        {
            _diagnosticsTracker = diagnosticsTracker;
            _requestFactory = requestFactory;
            _httpConnection = httpConnection;
            _httpResponseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _serverConfig = serverConfig;
        }

        #region ICommunicationPreferencesService implementation

        #region Public Methods

        /// <inheritdoc/>
        public async Task<ServiceResult<CommunicationPreferencesResult>> RetrieveCommunicationPreferences(CancellationToken cancellationToken)
        {
            // Left unassigned here; both the try and the catch assign it, which satisfies definite
            // assignment.
            ServiceResult<CommunicationPreferencesResult> retrieveCommunicationPreferencesResult;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(DiagnosticsServiceName, DiagnosticsRetrieveOperationName))
            {
                // Declared outside the try so the cleanup below can dispose whatever was created
                // before a failure; if sending throws, requestMessage is set and httpResponse
                // stays null, so only the request is disposed.
                HttpRequestMessageWithCookies requestMessage = null;
                HttpResponseMessageWithCookies httpResponse = null;
                try
                {
                    requestMessage = _requestFactory.CreateWithCookies(_serverConfig.Api.CommunicationPreferencesGetPath, HttpMethod.Get);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(requestMessage, cancellationToken);

                    HttpResponseProcessingRules successHttpProcRules = HttpResponseProcessingRules.DefaultProcessingRules;

                    CommunicationPreferencesResponse getRetrieveCommunicationPrefsResponse = await _httpResponseProcessor.ProcessResponseWithCookies<CommunicationPreferencesResponse>(httpResponse, successHttpProcRules);

                    // Reached only when processing returned a deserialized body without throwing.
                    retrieveCommunicationPreferencesResult = _resultFactory.Convert(getRetrieveCommunicationPrefsResponse);
                }
                catch (Exception exception)
                {
                    // Covers failures from building the request, sending it and processing the
                    // response alike.
                    retrieveCommunicationPreferencesResult = _resultFactory.Convert(exception);
                }

                // Done before disposal, while the tracker is still open.
                performanceTracker.AddMetadata(DiagnosticsRetrieveMetadataKeyResult, retrieveCommunicationPreferencesResult.Error != null ? retrieveCommunicationPreferencesResult.Error.ErrorTag : "Success");

                // Disposes the underlying request and response messages after the result is built,
                // whether the call succeeded or failed.
                if (requestMessage != null)
                {
                    requestMessage.RequestMessage?.TryDispose();
                }

                if (httpResponse != null)
                {
                    httpResponse.ResponseMessage?.TryDispose();
                }
            }

            return retrieveCommunicationPreferencesResult;
        }

        /// <inheritdoc/>
        public async Task<ServiceResult<CommunicationPreferencesResult>> UpdateCommunicationPreferences(Models.Communication.CommunicationPreferences preferences, CancellationToken cancellationToken)
        {
            // These guards sit outside the try, so what they throw reaches the caller instead of
            // being turned into an error result; the list is checked against a minimum of 1.
            Throw.IfNull(preferences, nameof(preferences));
            Throw.IfNullOrSmall(preferences.PaperlessPolicyDocuments, 1, nameof(preferences.PaperlessPolicyDocuments));

            ServiceResult<CommunicationPreferencesResult> updateCommunicationPreferencesResult;

            // The guards run before the tracker opens, so a rejected argument is not timed.
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(DiagnosticsServiceName, DiagnosticsUpdateOperationName))
            {
                HttpRequestMessageWithCookies requestMessage = null;
                HttpResponseMessageWithCookies httpResponse = null;
                try
                {
                    // The preferences object is passed as the PUT body content.
                    requestMessage = _requestFactory.CreateWithCookies(_serverConfig.Api.CommunicationPreferencesPutPath, HttpMethod.Put, content: preferences);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(requestMessage, cancellationToken);

                    HttpResponseProcessingRules successHttpProcRules = HttpResponseProcessingRules.DefaultProcessingRules;
                    // This overload returns only a validity flag, not a deserialized response.
                    bool isValidResponse = _httpResponseProcessor.ProcessResponseWithCookies(httpResponse, successHttpProcRules);

                    // A valid response returns the submitted preferences as the result; an invalid
                    // one yields InvalidServerResponseServiceError without going through the
                    // factory.
                    updateCommunicationPreferencesResult = isValidResponse ? new ServiceResult<CommunicationPreferencesResult>(new CommunicationPreferencesResult() { CommunicationPreferences = preferences }) : new ServiceResult<CommunicationPreferencesResult>(new InvalidServerResponseServiceError());
                }
                catch (Exception exception)
                {
                    // Only exceptions go through the factory in the update path.
                    updateCommunicationPreferencesResult = _resultFactory.Convert(exception);
                }

                performanceTracker.AddMetadata(DiagnosticsUpdateMetadataKeyResult, updateCommunicationPreferencesResult.Error != null ? updateCommunicationPreferencesResult.Error.ErrorTag : "Success");

                // Same cleanup as retrieval: each message is disposed only if it was created.
                if (requestMessage != null)
                {
                    requestMessage.RequestMessage?.TryDispose();
                }

                if (httpResponse != null)
                {
                    httpResponse.ResponseMessage?.TryDispose();
                }
            }

            return updateCommunicationPreferencesResult;
        }
        #endregion
        #endregion
    }
}
