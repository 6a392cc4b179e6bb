/*
 * Outcomes of completing photo verification: unknown, success or failure.
 */
namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    public enum CompleteVerificationStatus
    {
        Unknown,
        Success,
        Failure
    }
}
