/*
 * Converts a guest registration response into a GuestRegistrationResult by matching its message
 * text, ignoring case, against three known phrases.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    using System.Collections.Generic;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Http.Response;
    using Authentication.Models;
    using RegistrationStatus = global::Bellalin.Mobile.Models.Authentication.RegistrationStatus;

    public class GuestRegistrationResponseMapper :
        IRestServiceResponseMapper<GuestRegistrationResponse, GuestRegistrationResult>
    {
        private const string InvalidState = "invalid state";
        private const string InvalidEmail = "invalid email";
        private const string ExistingUser = "existing user";

        /// <summary>
        /// Keys are lower case and contain spaces, matching the lowered message. The table holds no
        /// success entry, so any message yields UnexpectedError, InvalidEmail or AccountExists.
        /// "invalid state" is listed explicitly but maps to the same UnexpectedError as an unknown
        /// message.
        /// </summary>
        private static readonly IDictionary<string, RegistrationStatus> MessageStatusMappings = new Dictionary
            <string, RegistrationStatus>
            {
                { InvalidState, RegistrationStatus.UnexpectedError },
                { InvalidEmail, RegistrationStatus.InvalidEmail },
                { ExistingUser, RegistrationStatus.AccountExists }
            };

        public ServiceResult<GuestRegistrationResult> Map(GuestRegistrationResponse response)
        {
            Throw.IfNull(response, "response");

            // A missing message is treated as empty before ToLower is called.
            var status = MessageStatusMappings.TryGetValue((response.Message ?? string.Empty).ToLower(),
                out var mappedStatus)
                ? mappedStatus
                : RegistrationStatus.UnexpectedError;

            return new ServiceResult<GuestRegistrationResult>(new GuestRegistrationResult(status));
        }
    }
}
