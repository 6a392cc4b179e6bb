/*
 * Lists registration outcomes; Success is value 0 and has three aliases, Registered, OK and
 * Successful, so all four names compare equal.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Success is first, so a default value reads as Success rather than UnknownError.
    /// </summary>
    public enum RegistrationStatus
    {
        Success,
        UnknownError,
        AccountExists,
        InvalidEmail,
        PasswordPolicyNotMet,
        InvalidCode,
        AccountLocked,
        ValidationFailed,
        NoPolicyFound,
        CodeLocked,
        InvalidDetails,
        InvalidPostcode,
        NoNetworkConnection,
        PortcullisDetected,
        CustomerValidationFailed,
        EmailMismatch,
        Failed,
        /// <summary>
        /// The step members are not in step order: FailedOnStepThree is 18 and FailedOnStepTwo is
        /// 19, so comparing by number does not follow the steps.
        /// </summary>
        FailedOnStepOne,
        FailedOnStepThree,
        FailedOnStepTwo,
        FastTrackCodeIsExpired,
        FastTrackStoreFailure,
        InvalidUsernamePassword,
        MalformedRequest,
        MissingPii,
        NameMismatch,
        PolicyHasAlreadyBeenRegisteredForThisUser,
        PolicyHasAlreadyBeenRegisteredToSomeoneElse,
        UserAlreadyRegistered,
        UserExists,
        UserInvalid,
        /// <summary>
        /// Aliases start here, each taking the value of the member it names; for example NoInternet
        /// equals NoNetworkConnection, which is 12.
        /// </summary>
        Registered = Success,
        NoInternet = NoNetworkConnection,
        OK = Success,
        PolicyDoesntExist = NoPolicyFound,
        UnexpectedError = UnknownError,
        ValidationFailure = ValidationFailed,
        Successful = Success,
    }
}
