/*
 * Drives the app's self-registration flow: email validation, guest account creation followed by
 * login and customer validation, a separate login-then-validate step, and policy validation. Each
 * public operation wraps a service call in a cancellation token source whose timeout comes from
 * the registration timeout in the server configuration. It reads the status from the response,
 * treating a missing response or result data as Failed, and publishes started, error and completed
 * events on the event bus. Error events come from the service error's type when the status is
 * plain Failed, and from per-status lookup tables otherwise, with SelfRegistrationError.Failed as
 * the fallback. The class keeps no mutable state: dependencies are injected and the lookup tables
 * are static.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.Registration;
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    /// <summary>
    /// Callers learn outcomes both from the returned result objects and from the events published
    /// along the way, so both must stay consistent when a status mapping changes.
    /// </summary>
    public class SelfRegistrationBehavior : ISelfRegistrationBehavior
    {
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly ISelfRegistrationService _selfRegistrationService;
        private readonly IOAuthAccountBehavior _loginService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        public SelfRegistrationBehavior(IEventBusPublisher eventBusPublisher, ISelfRegistrationService selfRegistrationService, IOAuthAccountBehavior loginBehavior,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider, ServerConfiguration serverConfig)
        {
            _eventBusPublisher = eventBusPublisher;
            _selfRegistrationService = selfRegistrationService;
            _loginService = loginBehavior;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Listeners see EmailValidationStartedEvent, at most one SelfRegistrationErrorEvent, then
        /// EmailValidationCompletedEvent, in that order; the returned status matches the one in the
        /// completed event.
        /// </summary>
        public async Task<ValidateEmailResult> ValidateEmail(string email)
        {
            _eventBusPublisher.PublishEvent(new EmailValidationStartedEvent());

            using (var cancellationTokenSource = GetCancellationTokenSource())
            {
                var response = await _selfRegistrationService.ValidateEmail(email, cancellationTokenSource.Token);
                // A null response or null ResultData becomes Failed, which then goes through the
                // error-type mapping; with no error object that mapping yields
                // SelfRegistrationError.Failed.
                var status = response?.ResultData?.Status ?? EmailValidationStatus.Failed;

                switch (status)
                {
                    case EmailValidationStatus.Success:
                        break;
                    // Plain Failed is explained by the service error's type, for example a
                    // TimeOutServiceError gives SelfRegistrationError.TimeOut. Any other
                    // non-success status goes through the email status table instead.
                    case EmailValidationStatus.Failed:
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationError(response?.Error, SelfRegistrationError.Failed)));
                        break;
                    default:
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseEmailValidationStatus(status)));
                        break;
                }

                // Connectivity errors override the reported status:
                // NoInternetConnectionServiceError gives NoInternet,
                // PortcullisDetectedServiceError gives PortcullisDetected, and anything else keeps
                // the status read above. The error event above was chosen from the unadjusted
                // status.
                var responseResult = response?.Error is NoInternetConnectionServiceError ? EmailValidationStatus.NoInternet : response?.Error is PortcullisDetectedServiceError? EmailValidationStatus.PortcullisDetected : status;

                _eventBusPublisher.PublishEvent(new EmailValidationCompletedEvent(responseResult));

                return new ValidateEmailResult
                {
                    EmailValidationStatus = responseResult
                };
            }
        }

        /// <summary>
        /// The username is sent as both username and email. dateOfBirth and postCode are used only
        /// for customer validation, which runs only after registration succeeds and login succeeds.
        /// Events go CreateGuestUserStarted, CreateGuestUserCompleted, any error events, then
        /// ValidateGuestUserCompleted.
        /// </summary>
        public async Task<CreateGuestUserResult> CreateGuestUser(string username, string password, string firstName, string lastName, DateTime dateOfBirth, string postCode)
        {
            _eventBusPublisher.PublishEvent(new CreateGuestUserStartedEvent());

            // This source is disposed when the method ends. ValidateCustomer creates its own
            // source, so the validation call gets a fresh timeout instead of sharing what is left
            // of this one.
            using (var cancellationTokenSource = GetCancellationTokenSource())
            {
                var guestRegistrationResponse = await _selfRegistrationService.RegisterGuestUser(new RegisteredUser
                {
                    Username = username,
                    Email = username,
                    Password = password,
                    FirstName = firstName,
                    LastName = lastName
                }, cancellationTokenSource.Token);

                // A missing response or ResultData counts as Failed.
                var createGuestRegistrationStatus = guestRegistrationResponse?.ResultData?.RegistrationStatus ?? RegistrationStatus.Failed;
                // Same connectivity override as email validation: a no-internet or Portcullis
                // service error replaces the reported registration status.
                var createStatus = guestRegistrationResponse?.Error is NoInternetConnectionServiceError ? RegistrationStatus.NoInternet : guestRegistrationResponse?.Error is PortcullisDetectedServiceError? RegistrationStatus.PortcullisDetected : createGuestRegistrationStatus;
                _eventBusPublisher.PublishEvent(new CreateGuestUserCompletedEvent(createStatus));

                // These defaults stand when registration does not succeed, so the result then
                // carries a Failed validate status and a null refresh token.
                var validateStatus = RegistrationStatus.Failed;
                OAuthAuthenticationResult loginResponse = null;

                // Attempt user login on success  
                if (guestRegistrationResponse?.ResultData?.RegistrationStatus == RegistrationStatus.Success)
                {
                    // The login branch is chosen from the raw ResultData status, not from the
                    // overridden createStatus.
                    loginResponse = await _loginService.UserLogin(username, password);

                    if (loginResponse.Status != AuthenticationStatus.Success)
                    {
                        // A failed login is reported as CustomerValidationFailed, which the status
                        // table maps to SelfRegistrationError.CustomerValidationFailed.
                        validateStatus = RegistrationStatus.CustomerValidationFailed;
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationStatus(validateStatus)));
                    }
                    else
                    {
                        validateStatus = await ValidateCustomer(firstName, lastName, dateOfBirth, postCode);
                    }
                }
                else
                {
                    // createStatus is Failed only when no connectivity override applied and the
                    // service gave no other status. In that case the error type picks the error.
                    // Otherwise the status table does, for example UserExists gives
                    // SelfRegistrationError.UserExists.
                    if (createStatus == RegistrationStatus.Failed)
                    {
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationError(guestRegistrationResponse?.Error, SelfRegistrationError.Failed)));
                    }
                    else
                    {
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationStatus(createStatus)));
                    }
                }
                
                // The completed event reports the validation outcome only when creation succeeded.
                // Otherwise it repeats the creation status, for example NoInternet, together with
                // any refresh token from login.
                _eventBusPublisher.PublishEvent(new ValidateGuestUserCompletedEvent(createStatus == RegistrationStatus.Success ? validateStatus : createStatus, loginResponse?.RefreshToken));
                return new CreateGuestUserResult
                {
                    CreateStatus = createStatus,
                    ValidateStatus = validateStatus,
                    RefreshToken = loginResponse?.RefreshToken
                };
            }
        }

        /// <summary>
        /// Entry method for validation guest user, which is now broken down into 2 steps
        /// 1. Login
        /// 2. Customer Validation
        /// </summary>
        public async Task<ValidateGuestUserResult> ValidateGuestUser(string username, string password, string firstName, string lastName, DateTime dateOfBirth, string postCode, string refreshToken = null)
        {
            // Only re-login if user isn't logged in.
            if (refreshToken == null)
            {
                // Login runs only when no refresh token was passed in, so a caller retrying after
                // CreateGuestUser can skip it by passing that token.
                var loginResult = await _loginService.UserLogin(username, password);

                // check if user logs in successfully
                if (loginResult.Status == AuthenticationStatus.Success)
                {
                    // On a failed login the token stays null, which makes the step below report
                    // CustomerValidationFailed.
                    refreshToken = loginResult.RefreshToken;
                }
            }

            // Without a refresh token no validation call is made and the status is
            // CustomerValidationFailed. The completed event and the result both carry the token,
            // which may be null.
            var registrationStatus = refreshToken != null ? await ValidateCustomer(firstName, lastName, dateOfBirth, postCode) : RegistrationStatus.CustomerValidationFailed;
            _eventBusPublisher.PublishEvent(new ValidateGuestUserCompletedEvent(registrationStatus, refreshToken));
            return new ValidateGuestUserResult()
            {
                ValidationStatus = registrationStatus,
                RefreshToken = refreshToken
            };
        }

        /// <summary>
        /// This follows the same started, optional error, completed sequence as email validation,
        /// and forwards every field of the validation data to the service.
        /// </summary>
        public async Task<ValidatePolicyResult> ValidatePolicy(SelfRegistrationPolicyValidationData verificationData)
        {
            _eventBusPublisher.PublishEvent(new PolicyValidationStartedEvent());

            using (var cancellationTokenSource = GetCancellationTokenSource())
            {
                var response = await _selfRegistrationService.ValidatePolicy(
                    verificationData.PolicyNumber,
                    verificationData.FirstName,
                    verificationData.LastName,
                    verificationData.DateOfBirth,
                    verificationData.Postcode,
                    verificationData.EmailMarketingOptIn,
                    cancellationTokenSource.Token);
                // A null response or null ResultData becomes Failed.
                var status = response?.ResultData?.Status ?? PolicyValidationStatus.Failed;

                switch (status)
                {
                    case PolicyValidationStatus.Success:
                        break;
                    case PolicyValidationStatus.Failed:
                        // Plain Failed is mapped from the service error type. Statuses such as
                        // AlreadyRegistered or UnrecognisedPolicyNumber go through the policy
                        // table, and unlisted ones map to SelfRegistrationError.Failed.
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationError(response?.Error, SelfRegistrationError.Failed)));
                        break;
                    default:
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParsePolicyValidationStatus(status)));
                        break;
                }

                // Here only a no-internet error replaces the status.
                var validatePolicyStatus = response?.Error is NoInternetConnectionServiceError ? PolicyValidationStatus.NoInternet : status;
                _eventBusPublisher.PublishEvent(new PolicyValidationCompletedEvent(validatePolicyStatus));

                return new ValidatePolicyResult
                {
                    PolicyValidationStatus = validatePolicyStatus
                };
            }
        }

        /// <summary>
        /// Returns a RegistrationStatus so CreateGuestUser and ValidateGuestUser can report it
        /// directly. It publishes its own error event but no started or completed events.
        /// </summary>
        private async Task<RegistrationStatus> ValidateCustomer(string firstName, string lastName, DateTime dateOfBirth, string postCode)
        {
            using (var cancellationTokenSource = GetCancellationTokenSource())
            {
                var response = await _selfRegistrationService.ValidateCustomer(firstName, lastName, dateOfBirth, postCode, cancellationTokenSource.Token);
                var customerValidationStatus = response?.ResultData?.CustomerValidationStatus ?? CustomerValidationStatus.Failed;
                // The conversion happens before the switch so the default branch can reuse the
                // registration status table.
                var registrationStatus = ConvertCustomerValidationStatusToRegistrationStatus(customerValidationStatus);

                switch (customerValidationStatus)
                {
                    case CustomerValidationStatus.Success:
                        break;
                    case CustomerValidationStatus.Failed:
                        // A Failed status with a null error or an unmapped error type gives
                        // CustomerValidationFailed here, not the generic Failed.
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationError(response?.Error, SelfRegistrationError.CustomerValidationFailed)));
                        break;
                    default:
                        // For example, NameMismatch becomes RegistrationStatus.NameMismatch and
                        // then SelfRegistrationError.NameMismatch. PersonalInformationMismatch
                        // becomes UserInvalid and then SelfRegistrationError.UserInvalid.
                        PublishErrorEvent(new SelfRegistrationErrorEvent(ParseRegistrationStatus(registrationStatus)));
                        break;
                }

                // The no-internet override is applied after the error event, so the event reflects
                // the unadjusted status.
                return response?.Error is NoInternetConnectionServiceError ? RegistrationStatus.NoInternet : registrationStatus;
            }
        }

        /// <summary>
        /// Failed and any unlisted status become CustomerValidationFailed rather than
        /// RegistrationStatus.Failed.
        /// </summary>
        private RegistrationStatus ConvertCustomerValidationStatusToRegistrationStatus(CustomerValidationStatus status)
        {
            switch (status)
            {
                case CustomerValidationStatus.Success:
                    return RegistrationStatus.Success;
                case CustomerValidationStatus.NameMismatch:
                    return RegistrationStatus.NameMismatch;
                case CustomerValidationStatus.PersonalInformationMismatch:
                    return RegistrationStatus.UserInvalid;
                default:
                    return RegistrationStatus.CustomerValidationFailed;
            }
        }

        /// <summary>
        /// Each call creates a new source that the caller owns and disposes through its using
        /// block.
        /// </summary>
        private CancellationTokenSource GetCancellationTokenSource()
        {
            return _cancellationTokenSourceProvider.GetCancellationTokenSource(
                _serverConfig.Api.RegistrationTimeoutSeconds);
        }

        private void PublishErrorEvent<T>(T errorEvent) where T : class
        {
            _eventBusPublisher.PublishEvent(errorEvent);
        }

        /// <summary>
        /// Any status missing from these tables, such as Success, falls back to
        /// SelfRegistrationError.Failed in the matching Parse method.
        /// </summary>
        private static readonly IDictionary<RegistrationStatus, SelfRegistrationError> RegistrationStatusToErrorMappings =
            new Dictionary<RegistrationStatus, SelfRegistrationError>
            {
                { RegistrationStatus.CustomerValidationFailed, SelfRegistrationError.CustomerValidationFailed },
                { RegistrationStatus.InvalidUsernamePassword, SelfRegistrationError.InvalidLogin },
                { RegistrationStatus.FailedOnStepOne, SelfRegistrationError.FailedOnStepOne },
                { RegistrationStatus.FailedOnStepTwo, SelfRegistrationError.FailedOnStepTwo },
                { RegistrationStatus.FailedOnStepThree, SelfRegistrationError.FailedOnStepThree },
                { RegistrationStatus.Failed, SelfRegistrationError.Failed },
                { RegistrationStatus.NameMismatch, SelfRegistrationError.NameMismatch},
                { RegistrationStatus.UserInvalid, SelfRegistrationError.UserInvalid},
                { RegistrationStatus.UserExists, SelfRegistrationError.UserExists},
                { RegistrationStatus.NoInternet, SelfRegistrationError.NoInternet},
                { RegistrationStatus.PortcullisDetected, SelfRegistrationError.PortcullisDetected},
            };

        private static readonly IDictionary<EmailValidationStatus, SelfRegistrationError> EmailStatusToErrorMappings =
            new Dictionary<EmailValidationStatus, SelfRegistrationError>
            {
                { EmailValidationStatus.EmailApiFailure, SelfRegistrationError.EmailApiFailure },
                { EmailValidationStatus.FailedMatch, SelfRegistrationError.FailedMatch },
                { EmailValidationStatus.PortcullisDetected, SelfRegistrationError.PortcullisDetected },
            };

        private static readonly IDictionary<PolicyValidationStatus, SelfRegistrationError> PolicyValidationErrorStatusToErrorMappings =
            new Dictionary<PolicyValidationStatus, SelfRegistrationError>
            {
                { PolicyValidationStatus.AlreadyRegistered, SelfRegistrationError.AlreadyRegistered },
                { PolicyValidationStatus.Unrecognised, SelfRegistrationError.Unrecognised },
                { PolicyValidationStatus.UnrecognisedPolicyNumber, SelfRegistrationError.UnrecognisedPolicyNumber },
            };

        /// <summary>
        /// Lookup uses the error's exact runtime type, so a subclass of a listed error type does
        /// not match and gets the caller's default. PortcullisDetectedServiceError is not listed
        /// either.
        /// </summary>
        private static readonly IDictionary<Type, SelfRegistrationError> ErrorResultToStatusMappings =
            new Dictionary<Type, SelfRegistrationError>
            {
                { typeof(InvalidServerResponseServiceError), SelfRegistrationError.InvalidServerResponse },
                { typeof(ParseServiceError), SelfRegistrationError.ParseError },
                { typeof(TimeOutServiceError), SelfRegistrationError.TimeOut },
                { typeof(UnknownConnectionServiceError), SelfRegistrationError.CannotReachServer },
                { typeof(NoInternetConnectionServiceError), SelfRegistrationError.NoInternet },
            };

        private static SelfRegistrationError ParseRegistrationStatus(RegistrationStatus registrationStatus)
        {
            // TryGetValue avoids an exception for statuses that are not in the table.
            var mappedValue = RegistrationStatusToErrorMappings.TryGetValue(registrationStatus, out var result);
            return mappedValue ? result : SelfRegistrationError.Failed;
        }

        private static SelfRegistrationError ParseEmailValidationStatus(EmailValidationStatus emailValidationStatus)
        {
            var mappedValue = EmailStatusToErrorMappings.TryGetValue(emailValidationStatus, out var result);
            return mappedValue ? result : SelfRegistrationError.Failed;
        }

        private static SelfRegistrationError ParsePolicyValidationStatus(PolicyValidationStatus policyValidationStatus)
        {
            var mappedValue = PolicyValidationErrorStatusToErrorMappings.TryGetValue(policyValidationStatus, out var result);
            return mappedValue ? result : SelfRegistrationError.Failed;
        }

        /// <summary>
        /// A null error, or an error whose type is not in the table, yields defaultFailedStatus.
        /// For example, an unlisted error type with the default CustomerValidationFailed gives
        /// SelfRegistrationError.CustomerValidationFailed.
        /// </summary>
        private static SelfRegistrationError ParseRegistrationError(ServiceError error, SelfRegistrationError defaultFailedStatus = SelfRegistrationError.Failed)
        {
            var selfRegistrationError = defaultFailedStatus;
            if (error != null)
            {
                var errorMappedValue = ErrorResultToStatusMappings.TryGetValue(error.GetType(), out var errorStatus);
                selfRegistrationError = errorMappedValue ? errorStatus : defaultFailedStatus;
            }
            return selfRegistrationError;
        }
    }
}
