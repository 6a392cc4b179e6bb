/*
 * Sends a new password with an activation token to the server's update-password path and returns
 * the outcome as a ServiceResult. UpdatePassword first checks both arguments. It then builds a PUT
 * request whose body also carries the access definition from the OAuth configuration, sends it,
 * and runs the reply through the response processor with a list of accepted status codes. A reply
 * that gets through is converted into the result by the result factory, and any exception in that
 * sequence is converted by the same factory. The error tag, or "Success", is attached as metadata
 * to a performance tracker around the request.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Throw = Bellalin.Mobile.Application.Support.Error.Exception.Throw;

namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    /// <summary>
    /// Used to update the users password rather than just reset the forgotten password
    /// </summary>
    public class UpdatePasswordService : IUpdatePasswordService
    {
        private const string UpdatePasswordServiceDiagnosticsName = "UpdatePasswordService";
        private const string UpdatePasswordOperationDiagnosticsName = "UpdatePassword";
        private const string UpdatePasswordResultDiagnosticsMetaDataKey = "UpdatePasswordResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        /// <summary>
        /// Typed on the raw HttpResponseMessage, so one factory maps both a received response and a
        /// caught exception into UpdatePasswordResult.
        /// </summary>
        private readonly IRestServiceResultFactory<HttpResponseMessage, UpdatePasswordResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// The server configuration supplies the API path. The OAuth configuration supplies the
        /// access definition placed in the request body.
        /// </summary>
        private readonly ServerConfiguration _serverConfiguration;
        private readonly OAuthConfiguration _oAuthConfiguration;

        public UpdatePasswordService(IHttpConnection httpConnection, IHttpRequestFactory httpRequestFactory,
                      IHttpResponseProcessor responseProcessor,
                      IRestServiceResultFactory<HttpResponseMessage, UpdatePasswordResult> resultFactory,
                      IDiagnosticsTracker diagnosticsTracker, ServerConfiguration serverConfiguration,
                      OAuthConfiguration oAuthConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
            _oAuthConfiguration = oAuthConfiguration;
        }

        public async Task<ServiceResult<UpdatePasswordResult>> UpdatePassword(string activationToken, string newPassword, CancellationToken cancellationToken)
        {
            // These checks run before the tracker and the try block. A null or empty token or
            // password therefore throws straight to the caller rather than coming back as a
            // ServiceResult, and is not recorded by the tracker.
            Throw.IfNullOrEmpty(activationToken, nameof(activationToken));
            Throw.IfNullOrEmpty(newPassword, nameof(newPassword));

            ServiceResult<UpdatePasswordResult> result;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(UpdatePasswordServiceDiagnosticsName,
                UpdatePasswordOperationDiagnosticsName))
            {
                // Besides OK, the list names several error statuses and the custom AccountLocked
                // code, all handed to the processor as accepted. Telling a 401, 403 or 412 apart
                // is left to the result factory's conversion of the response.
                var acceptedResponseCodes = new List<HttpStatusCode>() { HttpStatusCode.OK, HttpStatusCode.Unauthorized, HttpStatusCode.Forbidden, HttpStatusCode.NotFound, HttpStatusCode.MethodNotAllowed, HttpStatusCode.NotAcceptable, HttpStatusCode.PreconditionFailed, AuthenticationHttpStatusCodes.AccountLocked };
                try
                {
                    // Request construction is inside the try, so a failure while building the body
                    // or the HTTP request is converted like a transport error.
                    var updatePasswordRequest = new UpdatePasswordRequest(_oAuthConfiguration.AccessDefinition, activationToken, newPassword);
                    var httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.UpdatePasswordPath, HttpMethod.Put, updatePasswordRequest);

                    // Send the request
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                    // The http response will throw any errors to the custom exception handler class
                    _responseProcessor.ProcessResponse(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes));

                    // Transform any error codes to the relevant transport or application provided error
                    result = _resultFactory.Convert(httpResponse);
                }
                catch (System.Exception ex)
                {
                    // Transform any exceptions into application provided error codes
                    result = _resultFactory.Convert(ex);
                }

                // Only the error tag or the literal "Success" is written here; neither the token
                // nor the password goes into the metadata.
                performanceTracker.AddMetadata(UpdatePasswordResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
            }

            // Returned after the using block, so the tracker is already disposed when the caller
            // receives the result.
            return result;
        }
    }
}
