/*
 * Members have no explicit values, so each takes its position from zero: None is 0 and the
 * default, Failed is 1, and inserting a member renumbers every later one.
 */
namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// Why self registration failed; None when it did not.
    /// </summary>
    public enum SelfRegistrationError
    {
        None,
        Failed,
        FailedOnStepOne,
        FailedOnStepTwo,
        FailedOnStepThree,
        FailedMatch,
        AccountAlreadyExists,
        AlreadyRegistered,
        UserExists,
        AccountLocked,
        CodeLocked,
        InvalidActivationCode,
        CustomerInvalidDetails,
        CustomerPostcodeInvalidDetails,
        CustomerValidationFailed,
        ValidationFailed,
        NameMismatch,
        EmailApiFailure,
        EmailInvalid,
        /// <summary>
        /// EmailInvalid and InvalidEmail are separate values and never compare equal.
        /// </summary>
        InvalidEmail,
        EmailTaken,
        InvalidLogin,
        InvalidPassword,
        UserInvalid,
        PolicyNotFound,
        PolicyRegisteredUser,
        PolicySuppressed,
        UnrecognisedPolicyNumber,
        Unrecognised,
        PortcullisDetected,
        InvalidServerResponse,
        ParseError,
        CannotReachServer,
        ConnectionTimeout,
        /// <summary>
        /// ConnectionTimeout and TimeOut are likewise distinct values.
        /// </summary>
        TimeOut,
        NoInternet,
        NoNetwork,
        UnknownConnectionError
    }
}
