/*
 * Outcomes of verifying a code, such as expired, invalid or account locked.
 */
namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    public enum VerificationStatus 
    {
        UnknownError,
        CodeExpired,
        CodeInvalid,
        AccountLocked,
        InvalidUser,
        Success
    }
}
