/*
 * Converts a fast-track registration response into a RegistrationResult by looking up its Status
 * text in a fixed table of nine values, with anything else becoming UnexpectedError.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    using System.Collections.Generic;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Http.Response;
    using Models;
    using RegistrationStatus = global::Bellalin.Mobile.Models.Authentication.RegistrationStatus;

    public class FastTrackRegistrationResponseMapper : IRestServiceResponseMapper<Models.FastTrackRegistrationResponse, RegistrationResult>
    {
        private const string AccountExistsMessage = "AccountExists";
        private const string InvalidEmailMessage = "InvalidEmail";
        private const string PasswordPolicyNotMetMessage = "PasswordPolicyNotMet";
        private const string SuccessMessage = "Success";
        private const string ValidationFailedMessage = "ValidationFailed";
        private const string AccountLockedMessage = "AccountLocked";
        private const string CodeLockedMessage = "CodeLocked";
        private const string NoPolicyFoundMessage = "NoPolicyFound";
        private const string InvalidCodeMessage = "InvalidCode";
        /// <summary>
        /// Keys are matched exactly and case-sensitively by the default comparer. The wire text
        /// does not always equal the enum name: "ValidationFailed" maps to ValidationFailure.
        /// </summary>
        private static readonly IDictionary<string, RegistrationStatus> MessageStatusMappings = new Dictionary<string, RegistrationStatus>
        {
            { AccountExistsMessage, RegistrationStatus.AccountExists },
            { InvalidEmailMessage, RegistrationStatus.InvalidEmail },
            { PasswordPolicyNotMetMessage, RegistrationStatus.PasswordPolicyNotMet },
            { SuccessMessage, RegistrationStatus.Success },
            { ValidationFailedMessage, RegistrationStatus.ValidationFailure },
            { AccountLockedMessage, RegistrationStatus.AccountLocked },
            { CodeLockedMessage, RegistrationStatus.CodeLocked },
            { NoPolicyFoundMessage, RegistrationStatus.NoPolicyFound },
            { InvalidCodeMessage, RegistrationStatus.InvalidCode }
        };

        public ServiceResult<RegistrationResult> Map(FastTrackRegistrationResponse response)
        {
            Throw.IfNull(response, "response");

            // A null Status is replaced before the lookup because a null dictionary key would
            // throw. The replacement matches no entry, so a missing status ends as
            // UnexpectedError, just like an unknown one such as "Pending".
            var status = MessageStatusMappings.TryGetValue(response.Status ?? string.Empty, out var mappedMessage) ? mappedMessage : RegistrationStatus.UnexpectedError;

            // The result is built with null as its second argument for every status, including
            // Success.
            return new ServiceResult<RegistrationResult>(new RegistrationResult(status, null));
        }
    }
}
