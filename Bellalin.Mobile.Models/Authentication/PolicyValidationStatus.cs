/*
 * Policy validation outcomes, defaulting to Unknown, with five trailing aliases.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    public enum PolicyValidationStatus
    {
        Unknown,
        Valid,
        PolicyNotFound,
        PolicySuppressed,
        RegisteredUser,
        NoNetworkConnection,
        Failed,
        Unrecognised,
        UnrecognisedPolicyNumber,
        /// <summary>
        /// Each alias equals its target, e.g. AlreadyRegistered == RegisteredUser; ToString may
        /// return either name.
        /// </summary>
        Success = Valid,
        AlreadyRegistered = RegisteredUser,
        NoInternet = NoNetworkConnection,
        NoPolicyFound = PolicyNotFound,
        UnexpectedError = Unknown
    }
}
