/*
 * Sends a forgotten-password request to the server and turns the outcome into a service result,
 * recording that outcome as diagnostics metadata. RequestActivationCode times the whole operation
 * with a performance tracker. It builds a ForgottenPasswordRequest with the date of birth already
 * formatted as text, asks the request factory for a PUT to the configured path, and sends it
 * through the connection. The response processor then checks it against a list of status codes
 * before the result factory converts it. All collaborators are injected into read-only fields, so
 * calls share no other state.
 */
namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Application.Support.Configuration.Models;
    using Application.Support.Date;
    using Application.Support.Diagnostics;
    using Application.Support.Diagnostics.Performance;
    using Components.Http.Connection;
    using Http.Response;
    using Bellalin.Mobile.Models.Authentication;
    using Support.Http.Request;
    using Support.Http.Response;

    /// <summary>
    /// A service to recover passwords from user credentials.
    /// </summary>
    public class ForgottenPasswordService : IForgottenPasswordService
    {
        /// <summary>
        /// These names label the performance tracker for this operation and the metadata entry that
        /// holds its outcome.
        /// </summary>
        private const string ForgottenPasswordServiceDiagnosticsName = "ForgottenPasswordService";
        private const string ForgottenPasswordOperationDiagnosticsName = "ForgottenPassword";
        private const string ForgottenPasswordResultDiagnosticsMetaDataKey = "ForgottenPasswordResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        private readonly IRestServiceResultFactory<HttpResponseMessage, ForgottenPasswordResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;

        /// <summary>
        /// Initializes a new instance of the <see cref="ForgottenPasswordService"/> class.
        /// </summary>
        /// <param name="httpConnection">The http connection</param>
        /// <param name="httpRequestFactory">The factory that creates the http request.</param>
        /// <param name="httpResponseProcessor">The processor for the http response.</param>
        /// <param name="resultFactory">The factory that coverts the web response to service result.</param>
        /// <param name="diagnosticsTracker">The diagnostics tracker to use.</param>
        /// <param name="serverConfiguration">The server configuration.</param>
        public ForgottenPasswordService(IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<HttpResponseMessage, ForgottenPasswordResult> resultFactory,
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

        /// <inheritdoc />
        public async Task<ServiceResult<ForgottenPasswordResult>> RequestActivationCode(string username,
            DateTime dateOfBirth, string appName,
            CancellationToken token)
        {
            // Disposal happens after the return value is computed, so the timed block covers
            // building the request, the HTTP call, conversion and adding the metadata.
            using (ICodeBlockPerformanceTracker performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                    ForgottenPasswordServiceDiagnosticsName,
                    ForgottenPasswordOperationDiagnosticsName))
            {
                // The date of birth is turned into a string here using the shared short-date
                // format, so the request carries text rather than a DateTime.
                var request = new ForgottenPasswordRequest(username,
                    dateOfBirth.ToString(DateTimeValueConverterStrings.ShortDateFormatString),
                    appName);
                // Building the request sits outside the try block, so an exception from the
                // factory or the configuration propagates to the caller instead of becoming a
                // service result.
                var httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.ForgottenPasswordPath,
                    HttpMethod.Put,
                    request);

                ServiceResult<ForgottenPasswordResult> result;
                try
                {
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);
                    // The processing rules name the status codes this call expects: Created,
                    // BadRequest and the two authentication-specific codes for a locked account
                    // and too many requests. What happens to other codes is decided by the
                    // processor, and anything it throws lands in the catch below.
                    var processingRules =
                        new HttpResponseProcessingRules(new List<System.Net.HttpStatusCode>
                            {
                                System.Net.HttpStatusCode.Created,
                                System.Net.HttpStatusCode.BadRequest,
                                AuthenticationHttpStatusCodes.AccountLocked,
                                AuthenticationHttpStatusCodes.TooManyRequests
                            }
                        );
                    _httpResponseProcessor.ProcessResponse(httpResponse, processingRules);

                    result = _resultFactory.Convert(httpResponse);
                }
                catch (Exception ex)
                {
                    // Every exception type is caught, including a cancellation raised through the
                    // token, so the caller receives a converted result rather than an exception.
                    result = _resultFactory.Convert(ex);
                }

                // An error's tag is recorded when the result carries an error; otherwise the
                // status of the result data is recorded as a string.
                performanceTracker.AddMetadata(ForgottenPasswordResultDiagnosticsMetaDataKey,
                    result.Error != null
                        ? result.Error.ErrorTag
 : result.ResultData.Status.ToString());
                

                return result;
            }
        }
    }
}
