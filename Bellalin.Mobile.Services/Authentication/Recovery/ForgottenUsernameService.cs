/*
 * Builds a username recovery request from name, date of birth and postcode and posts it through
 * the HTTP connection. The response processor then checks the status and deserializes the body,
 * and the result factory turns that body into a result. Exceptions thrown while sending or
 * processing go to the same factory, so those failures reach the caller as results. The whole
 * exchange runs inside a performance tracker, which is tagged with the outcome before it is
 * disposed.
 */
namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Application.Support.Configuration.Models;
    using Components.Http.Connection;
    using Http.Response;
    using Bellalin.Mobile.Models.Authentication;
    using Support.Http.Request;
    using Support.Http.Response;
    using Application.Support.Diagnostics;
    using Application.Support.Diagnostics.Performance;

    /// <summary>
    /// Looks up a forgotten username from personal details and records the outcome for diagnostics.
    /// </summary>
    public class ForgottenUsernameService : IForgottenUsernameService
    {
        /// <summary>
        /// The service and operation names identify this timing in diagnostics, and the key below
        /// labels the outcome tag.
        /// </summary>
        private const string ForgottenUsernameServiceDiagnosticsName = "ForgottenUsernameService";
        private const string ForgottenUsernameOperationDiagnosticsName = "ForgottenUsername";
        private const string ForgottenUsernameResultDiagnosticsMetaDataKey = "ForgottenUsernameResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        /// <summary>
        /// Converts either a deserialized response or a caught exception into a ServiceResult, and
        /// is the only source of results in this class.
        /// </summary>
        private readonly IRestServiceResultFactory<ForgottenUsernameResponse, ForgottenUsernameResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// Supplies the relative path of the username recovery endpoint.
        /// </summary>
        private readonly ServerConfiguration _serverConfiguration;

        /// <summary>
        /// Stores the collaborators as given, and none is called until ForgottenUsername runs.
        /// </summary>
        public ForgottenUsernameService(IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<ForgottenUsernameResponse, ForgottenUsernameResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// The token is passed only to the connection, so the processing and conversion steps do
        /// not observe it.
        /// </summary>
        public async Task<ServiceResult<ForgottenUsernameResult>> ForgottenUsername(
            string firstName, string lastName, DateTime dateOfBirth, string postcode, CancellationToken token)
        {
            // AddMetadata is called inside the using block, before the tracker is disposed.
            using (ICodeBlockPerformanceTracker performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                    ForgottenUsernameServiceDiagnosticsName,
                    ForgottenUsernameOperationDiagnosticsName))
            {
                // The request and HTTP message are built outside the try block, so an exception
                // from them is not converted and propagates to the caller.
                var request = new ForgottenUsernameRequest(firstName, lastName, dateOfBirth, postcode);

                // Uses POST with the date of birth as a DateTime, unlike the password request,
                // which uses PUT and a preformatted string.
                var httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.ForgottenUsernamePath,
                    HttpMethod.Post,
                    request);
                // Assigned on both branches below, so it is always set before the diagnostics step
                // reads it.
                ServiceResult<ForgottenUsernameResult> result;
                try
                {
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);
                    // 404 is accepted alongside 200 so that a NotFound body is read and mapped
                    // instead of being raised as an error.
                    var processingRules =
                        new HttpResponseProcessingRules(new List<System.Net.HttpStatusCode>
                        {
                            System.Net.HttpStatusCode.OK,
                            System.Net.HttpStatusCode.NotFound
                        });

                    // The processor gets the accepted codes, and anything it throws for other
                    // codes lands in the catch below.
                    var response =
                        await _httpResponseProcessor.ProcessResponse<ForgottenUsernameResponse>(httpResponse,
                            processingRules);

                    // With the username mapper, a 404 body whose UsernameStatus is NotFound yields
                    // the NotFound status instead of an error.
                    result = _resultFactory.Convert(response);
                }
                catch (Exception ex)
                {
                    // Any exception from sending, processing or converting becomes a result here,
                    // including an OperationCanceledException if one is thrown.
                    result = _resultFactory.Convert(ex);
                }
                // Tags the diagnostics with the error or the mapped status, assuming ResultData is
                // present when Error is null.
                performanceTracker.AddMetadata(ForgottenUsernameResultDiagnosticsMetaDataKey,
                    result.Error != null
                        ? result.Error.ErrorTag
                        : result.ResultData.Status.ToString());

                // The return sits inside the using block, so the tracker is disposed after the
                // result is computed.
                return result;
            }
        }
    }
}
