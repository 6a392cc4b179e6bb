/*
 * Translates four kinds of login-time error into LoginProcessError values by table lookup. Each
 * Convert overload looks its input up in its own dictionary and falls back to
 * LoginProcessError.Unknown when no entry exists. Covering a new error case therefore only needs a
 * dictionary entry. Authentication statuses must be failures, since Success throws an
 * ArgumentException. Service errors are matched on their exact runtime type.
 */
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Authentication.Login.Converter
{
    public class LoginProcessErrorConverter : ILoginProcessErrorConverter
    {
        /// <summary>
        /// Any status missing from this table, other than Success, converts to Unknown. Several
        /// statuses share the Generic result.
        /// </summary>
        private readonly IDictionary<AuthenticationStatus, LoginProcessError> _authenticationErrors =
            new Dictionary<AuthenticationStatus, LoginProcessError>
            {
                { AuthenticationStatus.CredentialsExpired, LoginProcessError.AccountLocked },
                { AuthenticationStatus.AccountLockedOut, LoginProcessError.AccountLockedOut },
                { AuthenticationStatus.ResourceOwnerGrantError, LoginProcessError.Generic },
                { AuthenticationStatus.UserAlreadyExistsButNotRegisteredForMobile, LoginProcessError.UsernameNotYetRegistered },
                { AuthenticationStatus.InvalidOneTimePasscode, LoginProcessError.InvalidCode },
                { AuthenticationStatus.UserAlreadyExistsForMobile, LoginProcessError.Generic },
                { AuthenticationStatus.InvalidCredentials, LoginProcessError.InvalidCredentials },
                { AuthenticationStatus.AccountIsAlreadyRegistered, LoginProcessError.AccountAlreadyRegistered },
                { AuthenticationStatus.PhotoMismatch, LoginProcessError.PhotoMismatch },
                { AuthenticationStatus.AuthenticationUnavailable, LoginProcessError.AuthenticationUnavailable },
                { AuthenticationStatus.AccountIsExpired, LoginProcessError.AccountIsExpired }
            };

        /// <summary>
        /// Keys are exact runtime types. A subclass of a listed error type finds no entry and
        /// converts to Unknown.
        /// </summary>
        private readonly IDictionary<Type, LoginProcessError> _serviceErrors = new Dictionary<Type, LoginProcessError>
        {
            { typeof(UnknownConnectionServiceError), LoginProcessError.Connectivity },
            { typeof(NoInternetConnectionServiceError), LoginProcessError.NoInternetConnection },
            { typeof(TimeOutServiceError), LoginProcessError.TimeOut },
            { typeof(NotAuthenticatedServiceError), LoginProcessError.UsernameNotYetRegistered },
            { typeof(PortcullisDetectedServiceError), LoginProcessError.NotAuthorised },
            { typeof(ParseServiceError), LoginProcessError.IllegalData },
            { typeof(InvalidServerResponseServiceError), LoginProcessError.InvalidServerResponse },
            { typeof(UnknownServiceError), LoginProcessError.UnknownError }
        };

        private static readonly Dictionary<UpdateUserError, LoginProcessError> UpdateUserErrors = new Dictionary<UpdateUserError, LoginProcessError>
        {
            { UpdateUserError.UnknownError, LoginProcessError.UnknownError },
            { UpdateUserError.UserMessageError, LoginProcessError.NoInternetConnection },
            { UpdateUserError.ConnectivityError, LoginProcessError.Connectivity },
            { UpdateUserError.InvalidServerResponseError, LoginProcessError.InvalidServerResponse },
            { UpdateUserError.CustomerDataParsingError, LoginProcessError.IllegalData },
            { UpdateUserError.TimeoutError, LoginProcessError.TimeOut },
        };

        /// <summary>
        /// Mapping for customer retrieval ErrorStatus values. Any status that is not listed
        /// converts to Unknown.
        /// </summary>
        private static readonly Dictionary<ErrorStatus, LoginProcessError> CustomerRetrievalErrors = new Dictionary<ErrorStatus, LoginProcessError>
        {
            { ErrorStatus.TimeoutError, LoginProcessError.TimeOut },
            { ErrorStatus.GeneralError, LoginProcessError.NoInternetConnection },
            { ErrorStatus.ConnectivityError, LoginProcessError.Connectivity },
            { ErrorStatus.UnknownError, LoginProcessError.InvalidServerResponse },
            { ErrorStatus.UserMessageError, LoginProcessError.Unknown }
        };

        public LoginProcessError Convert(AuthenticationStatus authenticationStatus)
        {
            // Success has no error meaning, so it throws instead of mapping to Unknown. Callers
            // must check for success before converting.
            if (authenticationStatus == AuthenticationStatus.Success)
            {
                throw new ArgumentException("Value of authenticationStatus must be an error status.");
            }

            return _authenticationErrors.ContainsKey(authenticationStatus)
                ? _authenticationErrors[authenticationStatus]
                : LoginProcessError.Unknown;
        }

        public LoginProcessError Convert(UpdateUserError updateUserError)
        {
            // Example: UpdateUserError.TimeoutError converts to TimeOut, and a value absent from
            // the table converts to Unknown.
            return UpdateUserErrors.ContainsKey(updateUserError)
                ? UpdateUserErrors[updateUserError]
                : LoginProcessError.Unknown;
        }

        public LoginProcessError Convert(ErrorStatus errorStatus)
        {
            return CustomerRetrievalErrors.ContainsKey(errorStatus)
                ? CustomerRetrievalErrors[errorStatus]
                : LoginProcessError.Unknown;
        }

        public LoginProcessError Convert(ServiceError serviceError)
        {
            // The null check comes first, so a missing error yields Unknown instead of failing on
            // GetType. Example: a TimeOutServiceError maps to TimeOut, while null maps to Unknown.
            return serviceError != null && _serviceErrors.ContainsKey(serviceError.GetType())
                ? _serviceErrors[serviceError.GetType()]
                : LoginProcessError.Unknown;
        }
    }
}
