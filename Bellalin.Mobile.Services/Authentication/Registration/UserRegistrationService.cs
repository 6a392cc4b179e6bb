/*
 * Registers a full user account with one POST built from the stored user details and the app's id.
 * The processed reply, or any exception, is turned into a ServiceResult by the injected result
 * factory. The call runs inside a performance tracker scope that records the error tag or the
 * registration status. The request and response messages are released after the outcome is
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public class UserRegistrationService : IUserRegistrationService
    {
        private const string UserRegistrationServiceDiagnosticsName = "UserRegistrationService";
        private const string RegisterUserOperationDiagnosticsName = "RegisterUser";
        private const string RegisterUserResultDiagnosticsMetaDataKey = "UserRegistrationResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        /// <summary>
        /// Provides both conversions used below: one for a processed RegistrationResponse and one
        /// for a caught exception.
        /// </summary>
        private readonly IRestServiceResultFactory<RegistrationResponse, RegistrationResult> _registrationResultFactory;
        /// <summary>
        /// Supplies the AppId that is copied into every registration request.
        /// </summary>
        private readonly IAppInfo _appInfo;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public UserRegistrationService(
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            ServerConfiguration serverConfig,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<RegistrationResponse, RegistrationResult> registrationResultFactory,
            IAppInfo appInfo,
            IDiagnosticsTracker diagnosticsTracker)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _registrationResultFactory = registrationResultFactory;
            _appInfo = appInfo;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<RegistrationResult>> RegisterUser(RegisteredUser user, CancellationToken cancellationToken)
        {
            Throw.IfNull(user, nameof(user));

            // Built before the tracker scope and outside the try, so an exception while
            // constructing it reaches the caller rather than the result factory.
            var registrationRequest = new RegistrationRequest(user.Password, user.Email, user.FirstName, user.LastName, _appInfo.AppId, user.CorrelationId);
            ServiceResult<RegistrationResult> operationResult;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(UserRegistrationServiceDiagnosticsName, RegisterUserOperationDiagnosticsName))
            {
                // Declared before the try so the disposal calls after the catch can reach them on
                // either path.
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;

                try
                {
                    // Because this check sits inside the try, a missing path is converted by the
                    // catch into a result rather than escaping to the caller.
                    Throw.IfNullOrEmpty(_serverConfig.Api.UserRegistrationPath, nameof(_serverConfig.Api.UserRegistrationPath));

                    httpRequest = _requestFactory.Create(_serverConfig.Api.UserRegistrationPath, HttpMethod.Post, registrationRequest);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);
                    // 201 Created and 400 BadRequest are the codes listed for processing, and both
                    // go through the same result factory conversion.
                    var responseProcessingOptions = new HttpResponseProcessingRules(new List<HttpStatusCode> { HttpStatusCode.Created, HttpStatusCode.BadRequest });
                    var registrationResponse = await _httpResponseProcessor.ProcessResponse<RegistrationResponse>(httpResponse, responseProcessingOptions);
                    operationResult = _registrationResultFactory.Convert(registrationResponse);
                }
                catch (Exception ex)
                {
                    // Any failure, including cancellation through cancellationToken, is handed to
                    // the factory's exception overload.
                    operationResult = _registrationResultFactory.Convert(ex);
                }

                // On success the ToString name of the status enum member is logged, rather than a
                // fixed Success string.
                performanceTracker.AddMetadata(RegisterUserResultDiagnosticsMetaDataKey,  operationResult.Error != null ? operationResult.Error.ErrorTag : operationResult.ResultData.Status.ToString());

                // Reached on both paths because the catch absorbs every exception.
                httpRequest.TryDispose();
                httpResponse.TryDispose();
            }

            return operationResult;
        }
    }
}
