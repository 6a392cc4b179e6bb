/*
 * Runs two fast-track calls against the server: checking whether a fast-track code is valid, and
 * registering a user with such a code. Each call is timed by a performance tracker and sends its
 * request through the shared HTTP connection. It hands the reply to the response processor and
 * converts the outcome into a ServiceResult through its own result factory; any exception thrown
 * along the way is converted the same way. The outcome's error tag or status is recorded as
 * tracker metadata before the request and response are disposed. Registration builds its request
 * with the dedicated builder, while validation uses the generic request factory.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public class FastTrackRegistrationService : IFastTrackRegistrationService
    {
        private const string FastTrackRegistrationServiceDiagnosticsName = "FastTrackRegistrationService";
        private const string RegisterFastTrackUserOperationDiagnosticsName = "RegisterFastTrackUser";
        private const string ValidateFastTrackCodeOperationDiagnosticsName = "ValidateFastTrackCode";
        private const string RegisterFastTrackUserResultDiagnosticsMetaDataKey = "RegisterFastTrackUserResult";
        private const string ValidateFastTrackCodeResultDiagnosticsMetaDataKey = "ValidateFastTrackCodeResult";
        
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IFastTrackRegistrationRequestBuilder _fastTrackRegistrationRequestBuilder;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<FastTrackCodeValidationResponse, FastTrackCodeValidationResult> _validationResultFactory;
        private readonly IRestServiceResultFactory<FastTrackRegistrationResponse, RegistrationResult> _fastTrackRegistrationResultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;

        public FastTrackRegistrationService(
            IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IFastTrackRegistrationRequestBuilder fastTrackRegistrationRequestBuilder,
            IHttpResponseProcessor responseProcesssor,
            IRestServiceResultFactory<FastTrackCodeValidationResponse, FastTrackCodeValidationResult> validationResultFactory,
            IRestServiceResultFactory<FastTrackRegistrationResponse, RegistrationResult> fastTrackRegistrationResultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _fastTrackRegistrationRequestBuilder = fastTrackRegistrationRequestBuilder;
            _responseProcessor = responseProcesssor;
            _validationResultFactory = validationResultFactory;
            _fastTrackRegistrationResultFactory = fastTrackRegistrationResultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Registers the user with the given code. The user's date of birth must parse in the short
        /// date format before any request is sent.
        /// </summary>
        public async Task<ServiceResult<RegistrationResult>> RegisterUser(RegisteredUser user, string code, bool marketingOptOut, CancellationToken token)
        {
            Throw.IfNull(user, nameof(user));
            Throw.IfNullOrEmpty(code, nameof(code));

            // This can stay null on some paths; the fallback further down handles that.
            ServiceResult<RegistrationResult> result = null;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(FastTrackRegistrationServiceDiagnosticsName, 
			                                                                                   RegisterFastTrackUserOperationDiagnosticsName))
            {
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;

                // The status list holds every success code plus 400 Bad Request, 409 Conflict and
                // 500 Internal Server Error. The same list backs both processing calls below.
                var acceptedResponseCodes = new List<HttpStatusCode>();
                acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                acceptedResponseCodes.Add(HttpStatusCode.BadRequest);
                acceptedResponseCodes.Add(HttpStatusCode.Conflict);
                acceptedResponseCodes.Add(HttpStatusCode.InternalServerError);

                // DateOfBirth is held as a string. Parsing it with the configured short date
                // format and a null provider, which means the current culture, decides whether a
                // request is made at all.
                if (DateTime.TryParseExact(user.DateOfBirth, DateTimeValueConverterStrings.ShortDateFormatString, null, DateTimeStyles.None, out DateTime dateOfBirth))
                {
                    // Building, sending and processing share one try, so an exception from any of
                    // them becomes a result through the factory instead of leaving the method.
                    try
                    {
                        httpRequest = _fastTrackRegistrationRequestBuilder.BuildRequest(code, user.Email, user.Password, dateOfBirth, marketingOptOut);
                        httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                        // The response goes through the processor twice. The boolean check runs
                        // first, and only when it passes is the response read as a
                        // FastTrackRegistrationResponse. Each pass gets a fresh rules object over
                        // the same status list.
                        if (_responseProcessor.ProcessResponse(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes)))
						{
                            var response = await _responseProcessor.ProcessResponse<FastTrackRegistrationResponse>(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes));

                            result = _fastTrackRegistrationResultFactory.Convert(response);
						}
                    }
                    catch (Exception ex)
                    {
                        result = _fastTrackRegistrationResultFactory.Convert(ex);
                    }
                }
                else
                {
                    // A date of birth that does not parse yields MalformedRequest without
                    // contacting the server.
                    result = new ServiceResult<RegistrationResult>(new RegistrationResult(RegistrationStatus.MalformedRequest));
                }

                // Any path that leaves result null gets a Success result here, which also keeps
                // the metadata line below from dereferencing null.
                result = result ?? new ServiceResult<RegistrationResult>(new RegistrationResult(RegistrationStatus.Success));

				// The metadata value is the error tag when the result carries an error, and
				// otherwise the registration status as text.
				performanceTracker.AddMetadata(RegisterFastTrackUserResultDiagnosticsMetaDataKey, (result.Error != null ? result.Error.ErrorTag : result.ResultData.Status.ToString()));

                // Disposal happens inside the tracker's using block, after the metadata is
                // recorded. On the date-failure path both variables are still null here.
                httpRequest.TryDispose();
                httpResponse.TryDispose();
            }
            return result;
        }

        /// <summary>
        /// Asks the server whether a fast-track code is valid, using the default processing rules
        /// rather than a custom status list.
        /// </summary>
        public async Task<ServiceResult<FastTrackCodeValidationResult>> ValidateFastTrackCode(string code, CancellationToken token)
        {
            Throw.IfNullOrEmpty(code, nameof(code));

            ServiceResult<FastTrackCodeValidationResult> result;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(FastTrackRegistrationServiceDiagnosticsName, 
                                                                                               ValidateFastTrackCodeOperationDiagnosticsName))
            {
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;

                try
                {
                    // The code fills the {0} placeholder of the configured validation path through
                    // string.Format. For example, a template ending in "/codes/{0}" with code
                    // "AB12" gives "/codes/AB12". The GET is created with a null body.
                    httpRequest = _httpRequestFactory.Create(string.Format(_serverConfiguration.Api.FastTrackCodeValidationPath, code), HttpMethod.Get, null);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    var response = await _responseProcessor.ProcessResponse<FastTrackCodeValidationResponse>(httpResponse, HttpResponseProcessingRules.DefaultProcessingRules);

                    // result is assigned on both the try and the catch path, so no null fallback
                    // is needed before the metadata line.
                    result = _validationResultFactory.Convert(response);
                }
                catch (Exception ex)
                {
                    result = _validationResultFactory.Convert(ex);
                }

                // Records the error tag on failure, or the validation status as text otherwise,
                // then disposes the request and response inside the tracker's scope.
                performanceTracker.AddMetadata(ValidateFastTrackCodeResultDiagnosticsMetaDataKey, (result.Error != null ? result.Error.ErrorTag : result.ResultData.Status.ToString()));

                httpRequest.TryDispose();
                httpResponse.TryDispose();
            }
            return result;
        }
    }
}
