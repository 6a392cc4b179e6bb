/*
 * Converts a policy validation response into a PolicyValidationResult by matching its message,
 * ignoring case, against three known phrases, with anything else becoming UnexpectedError.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration.Converter
{
    using System.Collections.Generic;
    using Application.Support.Error;
    using Application.Support.Error.Exception;
    using Http.Response;
    using Models;
    using PolicyValidationStatus = global::Bellalin.Mobile.Models.Authentication.PolicyValidationStatus;

    public class PolicyValidationResponseMapper :
        IRestServiceResponseMapper<PolicyValidationResponse, PolicyValidationResult>
    {
        private const string PolicyNotFound = "no policy found";
        private const string PolicySuppressed = "suppressed policy";
        private const string RegisteredUser = "registered user";

        /// <summary>
        /// The table holds only failure outcomes; no message maps to a successful validation.
        /// </summary>
        private static readonly IDictionary<string, PolicyValidationStatus> StatusMap =
            new Dictionary<string, PolicyValidationStatus>
            {
                {PolicyNotFound, PolicyValidationStatus.NoPolicyFound},
                {PolicySuppressed, PolicyValidationStatus.PolicySuppressed},
                {RegisteredUser, PolicyValidationStatus.AlreadyRegistered}
            };

        public ServiceResult<PolicyValidationResult> Map(PolicyValidationResponse response)
        {
            Throw.IfNull(response, "response");

            PolicyValidationStatus status;

            // The null check comes first and short-circuits, so ToLower is never called on a null
            // message. For example, "Registered User" lowers to "registered user" and maps to
            // AlreadyRegistered.
            if (response.Message == null ||
                !StatusMap.TryGetValue(response.Message.ToLower(), out status))
            {
                status = PolicyValidationStatus.UnexpectedError;
            }

            return new ServiceResult<PolicyValidationResult>(new PolicyValidationResult(status));
        }
    }
}
