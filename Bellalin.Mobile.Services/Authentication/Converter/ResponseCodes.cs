/*
 * Translates response codes from the authentication server into AuthenticationStatus values. The
 * table mixes short "M" codes, long OAuth error codes and the "mfa.required" marker. Lookup is by
 * exact, case-sensitive string, and any unlisted code gives UnknownError. Several codes share a
 * status, such as both success codes and both plain invalid-credential codes.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.Services.Authentication.Converter
{
    /// <summary>
    /// Container for all the response codes.
    /// </summary>
    public static class ResponseCodes
    {
        private const string Success = "M0000";
        /// <summary>
        /// This and InvalidCredentials5 are separate codes that both map to InvalidCredentials.
        /// </summary>
        private const string InvalidCredentials1 = "M0001";
        private const string InvalidAccessDefinition = "M0002";
        private const string AccountLocked = "M0003";
        private const string InvalidDeviceIdOrPin = "M0004";
        private const string InvalidCredentials5 = "M0005";
        private const string InvalidAppVersion = "M0007";
        /// <summary>
        /// A second success code that also maps to AuthenticationStatus.Success.
        /// </summary>
        private const string GetTokenSuccess = "M0009";
        private const string AccountLockedByAgent = "M0012";
        private const string UnverifiedUser = "M0015";
        private const string MissingClientMandatoryInput = "AV_OAUTH_ERR_00002_MISSING_CLIENT_MANDATORY_INPUT";
        private const string InvalidOAuthConfig = "AV_OAUTH_ERR_00003_BELLALIN_OAUTHCONFIG";
        private const string InvalidOAuthscope = "AV_OAUTH_ERR_00004_INVALID_SCOPE";
        private const string UnknownClient = "AV_OAUTH_ERR_00007_UNKNOWN_CLIENT";
        private const string LockedClient = "AV_OAUTH_ERR_00008_LOCKED_CLIENT";
        private const string InvalidClientCredentials = "AV_OAUTH_ERR_00012_INVALID_CLIENTCREDS";
        private const string UnknownUser = "AV_OAUTH_ERR_00010_UNKNOWN_USER";
        private const string InvalidGrantType = "AV_OAUTH_ERR_00020_UNSUPPORTED_GRANT_TYPE";
        private const string AccountLockedOAuth = "AV_OAUTH_ERR_00037_ERROR_ACCOUNT_IN_USER_LOCKED_OUT";
        /// <summary>
        /// Maps to InvalidOAuthCredentials, the same status as InvalidClientCredentials.
        /// </summary>
        private const string OAuthLoginFailure = "AV_OAUTH_ERR_00035_ERROR_ACCOUNT_LOGIN_FAILURE";
        private const string ChangePassword = "AV_OAUTH_ERR_00025_ERROR_ACCOUNT_IN_CHANGE_PWD";
        private const string TemporaryPassword = "AV_OAUTH_ERR_00032_ERROR_ACCOUNT_IN_JIT_PENDING_TEMPORARY_PASSWORD";
        private const string TemporaryPasswordExpired = "AV_OAUTH_ERR_00036_ERROR_ACCOUNT_IN_TEMP_PWD_EXPIRED";
        private const string MfaRequired = "mfa.required";

        /// <summary>
        /// Resolved the http error code and resolves the correct authentication status.
        /// </summary>
        /// <param name="responseCode">The http response code.</param>
        /// <returns><see cref="AuthenticationStatus"/></returns>
        public static AuthenticationStatus ToStatus(string responseCode) =>
            ResponseCodesByStatus.TryGetValue(responseCode, out var status)
                ? status
                : AuthenticationStatus.UnknownError;

        /// <summary>
        /// Built during type initialization, before ToStatus can run. A duplicate key here would
        /// make the collection initializer throw and break every use of the type. Because
        /// Dictionary rejects a null key, ToStatus(null) throws instead of returning UnknownError,
        /// and "m0001" in lower case finds no entry.
        /// </summary>
        private static readonly IDictionary<string, AuthenticationStatus> ResponseCodesByStatus =
            new Dictionary<string, AuthenticationStatus>
            {
                { AccountLocked, AuthenticationStatus.AccountLocked },
                { AccountLockedByAgent, AuthenticationStatus.AccountLockedByAgent },
                { InvalidAccessDefinition, AuthenticationStatus.InvalidAccessDefinition },
                { InvalidAppVersion, AuthenticationStatus.InvalidAppVersion },
                { InvalidCredentials1, AuthenticationStatus.InvalidCredentials },
                { InvalidCredentials5, AuthenticationStatus.InvalidCredentials },
                { InvalidDeviceIdOrPin, AuthenticationStatus.InvalidDeviceIdOrPin },
                { UnverifiedUser, AuthenticationStatus.Unverified },
                { Success, AuthenticationStatus.Success },
                { GetTokenSuccess, AuthenticationStatus.Success },
                { MissingClientMandatoryInput, AuthenticationStatus.BadOAuthRequest },
                { InvalidOAuthConfig, AuthenticationStatus.MisconfiguredOAuthApplication },
                { InvalidOAuthscope, AuthenticationStatus.InvalidOAuthScope },
                { UnknownClient, AuthenticationStatus.UnknownOAuthClient },
                { LockedClient, AuthenticationStatus.LockedOAuthClient },
                { InvalidClientCredentials, AuthenticationStatus.InvalidOAuthCredentials },
                { InvalidGrantType, AuthenticationStatus.UnsupportedOAuthGrantType },
                { UnknownUser, AuthenticationStatus.UnknownOAuthUser },
                { OAuthLoginFailure, AuthenticationStatus.InvalidOAuthCredentials },
                { AccountLockedOAuth, AuthenticationStatus.LockedOAuthClient },
                { ChangePassword, AuthenticationStatus.ChangePassword },
                { TemporaryPassword, AuthenticationStatus.TemporaryPassword }, 
                { TemporaryPasswordExpired, AuthenticationStatus.ExpiredTemporaryPassword },
                { MfaRequired, AuthenticationStatus.MfaRequired }
            };
    }
}
