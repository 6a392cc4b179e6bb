/*
 * Runs four registration-related server calls: an email check, a customer details check, guest
 * sign-up and a policy check. Each method checks its arguments, builds a request through the
 * request factory with a path from ServerConfiguration, sends it on the shared connection and
 * turns the outcome into a ServiceResult through the response coordinator. Every call runs inside
 * a performance tracker scope that records either the error tag or a success marker. Exceptions
 * raised inside the try blocks, including cancellation, become results. The argument guards run
 * before the try, so anything they raise reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.Registration.Converter;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Application.Support.Date;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public class SelfRegistrationService : ISelfRegistrationService
    {
        /// <summary>
        /// The service name and each operation name label the performance tracker scope, and each
        /// metadata key names the outcome entry recorded when that operation finishes.
        /// </summary>
        private const string SelfRegistrationServiceDiagnosticsName = "SelfRegistrationService";
        private const string ValidateEmailOperationDiagnosticsName = "ValidateEmail";
        private const string ValidateEmailResultDiagnosticsMetaDataKey = "ValidateEmailResult";
        private const string ValidateCustomerOperationDiagnosticsName = "ValidateCustomer";
        private const string ValidateCustomerResultDiagnosticsMetaDataKey = "ValidateCustomerResult";
        private const string RegisterGuestUserOperationDiagnosticsName = "RegisterGuestUser";
        private const string RegisterGuestUserResultDiagnosticsMetaDataKey = "RegisterGuestUserResult";
        private const string ValidatePolicyOperationDiagnosticsName = "ValidatePolicy";
        private const string ValidatePolicyResultDiagnosticsMetaDataKey = "ValidatePolicyResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        /// <summary>
        /// Turns HTTP replies, processed payloads or caught exceptions into ServiceResults; each
        /// operation has a Convert method with both kinds of overload.
        /// </summary>
        private readonly ISelfRegistrationResponseCoordinator _selfRegistrationResponseCoordinator;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;
        /// <summary>
        /// Used only by ValidateEmail, to pick out failing replies that should become exceptions.
        /// </summary>
        private readonly IHttpResponseErrorRules _httpResponseErrorRules;

        public SelfRegistrationService(IHttpConnection httpConnection, IHttpRequestFactory httpRequestFactory, IHttpResponseProcessor httpResponseProcessor, ISelfRegistrationResponseCoordinator selfRegistrationResponseCoordinator, IDiagnosticsTracker diagnosticsTracker, ServerConfiguration serverConfiguration, IHttpResponseErrorRules httpResponseErrorRules)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _selfRegistrationResponseCoordinator = selfRegistrationResponseCoordinator;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
            _httpResponseErrorRules = httpResponseErrorRules;
        }

        /// <summary>
        /// Checks an email address against the server with a GET, placing the address in the URL
        /// path rather than in a body.
        /// </summary>
        public async Task<ServiceResult<EmailValidationResult>> ValidateEmail(string email, CancellationToken token)
        {
            Throw.IfNullOrEmpty(email, nameof(email));

            var encodedEmail = Convert.ToBase64String(Encoding.UTF8.GetBytes(email));
            ServiceResult<Services.Authentication.Registration.Models.EmailValidationResult> result;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SelfRegistrationServiceDiagnosticsName, ValidateEmailOperationDiagnosticsName))
            {
                // Declared outside the try so the disposal calls after the catch can reach them
                // whichever path ran.
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;
                try
                {
                    // The configured ValidateEmailPath acts as a composite format string, and any
                    // {0} placeholder in it receives the encoded email.
                    httpRequest = _httpRequestFactory.Create(string.Format(_serverConfiguration.Api.ValidateEmailPath, encodedEmail), HttpMethod.Get);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    // A recognised error is thrown on purpose so the catch below converts it
                    // through the exception overload, the same path that network failures take.
                    // Unrecognised replies, successful or not, go to the response overload.
                    if (_httpResponseErrorRules.IsRecognisedError(httpResponse, out Exception exception))
                    {
                        throw exception;
                    }

                    result = _selfRegistrationResponseCoordinator.ConvertEmailValidation(httpResponse);
                }
                catch(Exception ex)
                {
                    result = _selfRegistrationResponseCoordinator.ConvertEmailValidation(ex);
                }

                // When Error is set, its tag is logged; otherwise the literal Success is logged,
                // whichever email status the result holds.
                performanceTracker.AddMetadata(ValidateEmailResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");

                // Both messages are released here on the success path and the exception path
                // alike, after the outcome is recorded.
                httpRequest.TryDispose();
                httpResponse.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Checks a customer's name, date of birth and postcode with a POST that carries cookies;
        /// only a 200 counts as Valid.
        /// </summary>
        public async Task<ServiceResult<CustomerValidationResult>> ValidateCustomer(string firstName, string lastName, DateTime dateOfBirth, string postcode, CancellationToken token)
        {
            Throw.IfNullOrEmpty(firstName, nameof(firstName));
            Throw.IfNullOrEmpty(lastName, nameof(lastName));
            Throw.IfNull(dateOfBirth, nameof(dateOfBirth));
            Throw.IfNullOrEmpty(postcode, nameof(postcode));

            ServiceResult<CustomerValidationResult> result;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SelfRegistrationServiceDiagnosticsName, ValidateCustomerOperationDiagnosticsName))
            {
                try
                {
                    // The date of birth is turned into text with the shared ISO8601Date format
                    // string before it enters the request.
                    var requestData = new CustomerValidationRequest(firstName, lastName, dateOfBirth.ToString(DateTimeValueConverterStrings.ISO8601Date), postcode);
                    var httpRequest = _httpRequestFactory.CreateWithCookies(_serverConfiguration.Api.ValidateCustomerPath, HttpMethod.Post, requestData);
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    // A 200 is treated as Valid without reading the body. Other 2xx codes, such as
                    // 201, fall to the processing branch, unlike RegisterGuestUser, which accepts
                    // any success code.
                    if (httpResponse.ResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        result = new ServiceResult<CustomerValidationResult>(new CustomerValidationResult(CustomerValidationStatus.Valid));
                    }
                    else
                    {
                        // Only BadRequest is listed in the processing rules; the processed reply
                        // then goes to the coordinator, which picks a customer status.
                        var responseProcessingOptions = new HttpResponseProcessingRules(HttpStatusCode.BadRequest);
                        var response = await _httpResponseProcessor.ProcessResponseWithCookies<CustomerValidationResponse>(httpResponse, responseProcessingOptions);
                        result = _selfRegistrationResponseCoordinator.ConvertCustomerValidation(response);
                    }
                }
                catch (Exception ex)
                {
                    // This covers request building, the network call, processing and cancellation,
                    // so the method returns a result instead of throwing from inside the try.
                    result = _selfRegistrationResponseCoordinator.ConvertCustomerValidation(ex);
                }

                performanceTracker.AddMetadata(ValidateCustomerResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
            }

            return result;
        }

        /// <summary>
        /// Creates a guest account from the user's names, email and password with a POST that
        /// carries cookies.
        /// </summary>
        public async Task<ServiceResult<GuestRegistrationResult>> RegisterGuestUser(RegisteredUser registeredUser, CancellationToken cancellationToken)
        {
            Throw.IfNull(registeredUser, nameof(registeredUser));

            // Built before the tracker scope starts. GuestRegistrationRequest takes first name,
            // last name, email and then password, whereas RegistrationRequest takes the password
            // first.
            var registrationRequest = new GuestRegistrationRequest(registeredUser.FirstName, registeredUser.LastName, registeredUser.Email, registeredUser.Password);
            ServiceResult<GuestRegistrationResult> result;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SelfRegistrationServiceDiagnosticsName, RegisterGuestUserOperationDiagnosticsName))
            {
                try
                {
                    var httpRequest = _httpRequestFactory.CreateWithCookies(_serverConfiguration.Api.CreateGuestUserPath, HttpMethod.Post, registrationRequest);
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                    // Any 2xx code counts as success here, for example 201 or 204, and yields
                    // RegistrationStatus.OK without reading the body.
                    if (httpResponse.ResponseMessage.IsSuccessStatusCode)
                    {
                        result = new ServiceResult<GuestRegistrationResult>(new GuestRegistrationResult(RegistrationStatus.OK));
                    }
                    else
                    {
                        // Two failure codes, 400 and 409, are listed for processing, and the
                        // coordinator converts the processed reply into a guest registration
                        // result.
                        var responseProcessingOptions = new HttpResponseProcessingRules(new List<HttpStatusCode> { HttpStatusCode.BadRequest, HttpStatusCode.Conflict });
                        var response = await _httpResponseProcessor.ProcessResponseWithCookies<GuestRegistrationResponse>(httpResponse, responseProcessingOptions);
                        result = _selfRegistrationResponseCoordinator.ConvertGuestRegistration(response);
                    }
                }
                catch (Exception ex)
                {
                    result = _selfRegistrationResponseCoordinator.ConvertGuestRegistration(ex);
                }

                // Unlike the other operations, a success logs the name of the registration status,
                // such as OK, taken from the result data.
                performanceTracker.AddMetadata(RegisterGuestUserResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : result.ResultData.RegistrationStatus.ToString());
            }
            return result;
        }

        /// <summary>
        /// Checks a policy number together with the holder's details, sending the marketing opt-in
        /// flag in the same POST; only a 200 counts as Valid.
        /// </summary>
        public async Task<ServiceResult<PolicyValidationResult>> ValidatePolicy(string policyNumber, string firstName, string lastName, DateTime dateOfBirth, string postcode, bool emailMarketingOptIn, CancellationToken token)
        {
            // dateOfBirth and emailMarketingOptIn get no guard because they are value types and
            // cannot be null.
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNullOrEmpty(firstName, nameof(firstName));
            Throw.IfNullOrEmpty(lastName, nameof(lastName));
            Throw.IfNullOrEmpty(postcode, nameof(postcode));

            ServiceResult<PolicyValidationResult> result;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SelfRegistrationServiceDiagnosticsName, ValidatePolicyOperationDiagnosticsName))
            {
                try
                {
                    // The argument order here differs from the method signature: policyNumber
                    // moves to fifth place to match the PolicyValidationRequest constructor.
                    var requestData = new PolicyValidationRequest(firstName, lastName, dateOfBirth.ToString(DateTimeValueConverterStrings.ISO8601Date), postcode, policyNumber, emailMarketingOptIn);
                    var httpRequest = _httpRequestFactory.CreateWithCookies(_serverConfiguration.Api.ValidatePolicyPath, HttpMethod.Post, requestData);
                    var httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    // Same handling as ValidateCustomer: a 200 becomes Valid directly, and any
                    // other code is processed with BadRequest as the listed status and converted
                    // by the coordinator.
                    if (httpResponse.ResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        result = new ServiceResult<PolicyValidationResult>(new PolicyValidationResult(PolicyValidationStatus.Valid));
                    }
                    else
                    {
                        var responseProcessingOptions = new HttpResponseProcessingRules(HttpStatusCode.BadRequest);
                        var response = await _httpResponseProcessor.ProcessResponseWithCookies<PolicyValidationResponse>(httpResponse, responseProcessingOptions);
                        result = _selfRegistrationResponseCoordinator.ConvertPolicyValidation(response);
                    }
                }
                catch (Exception ex)
                {
                    // A failure anywhere in the try, including cancellation through token, becomes
                    // a policy result from the exception overload.
                    result = _selfRegistrationResponseCoordinator.ConvertPolicyValidation(ex);
                }

                performanceTracker.AddMetadata(ValidatePolicyResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
            }
            return result;
        }
    }
}
