/*
 * Outcomes of starting photo verification, including already-in-progress and too many attempts.
 */
namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    public enum StartVerificationStatus
    {
        Unknown,
        Success,
        AlreadyInProgress,
        TooManyAttempts
    }
}
