/*
 * Converts a deserialized registration response into a successful ServiceResult whose status comes
 * from a four-entry table. Server refusals such as AccountExists therefore arrive as statuses, not
 * as errors.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    using System.Collections.Generic;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Http.Response;
    using Models;
    using RegistrationStatus = global::Bellalin.Mobile.Models.Authentication.RegistrationStatus;

    /// <summary>
    /// Maps the standard registration message to a status and carries the external reference from
    /// the response into the result.
    /// </summary>
    public class RegistrationResponseMapper
        : IRestServiceResponseMapper<RegistrationResponse, RegistrationResult>
    {
        /// <summary>
        /// These strings must match the server message text exactly, including case.
        /// </summary>
        private const string AccountExistsMessage = "AccountExists";
        private const string InvalidEmailMessage = "InvalidEmail";
        private const string PasswordPolicyNotMetMessage = "PasswordPolicyNotMet";
        private const string SuccessMessage = "Success";

        /// <summary>
        /// Any message outside these four keys falls back to UnexpectedError, including
        /// ValidationFailed, which the fast-track mapper does recognize.
        /// </summary>
        private static readonly IDictionary<string, RegistrationStatus> MessageStatusMappings =
            new Dictionary<string, RegistrationStatus>
            {
                {AccountExistsMessage, RegistrationStatus.AccountExists},
                {InvalidEmailMessage, RegistrationStatus.InvalidEmail},
                {PasswordPolicyNotMetMessage, RegistrationStatus.PasswordPolicyNotMet},
                {SuccessMessage, RegistrationStatus.Success}
            };

        public ServiceResult<RegistrationResult> Map(RegistrationResponse response)
        {
            // A null response throws, but a null Message does not: it is replaced by an empty
            // string that matches no key.
            Throw.IfNull(response, "response");

            // The lookup is exact and case-sensitive, and any unlisted message becomes
            // UnexpectedError.
            var status = MessageStatusMappings.TryGetValue(response.Message ?? string.Empty,
                out var mappedStatus)
                ? mappedStatus
                : RegistrationStatus.UnexpectedError;

            // ExternalReference is passed through for every status, including failures.
            return new ServiceResult<RegistrationResult>(
                new RegistrationResult(status, response.ExternalReference));
        }
    }
}
