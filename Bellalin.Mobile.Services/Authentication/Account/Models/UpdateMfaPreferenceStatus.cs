/*
 * Outcomes of an MFA preference update.
 */
namespace Bellalin.Mobile.Services.Authentication.Account.Models
{
    public enum UpdateMfaPreferenceStatus
    {
        UnknownError,
        Success,
        Unauthorized,
        NoUpdateEntitlement,
        NotFound,
        UserLocked,
        /// <summary>
        /// An alias for Success, so both names share the value 1.
        /// </summary>
        Updated = Success
    }
}
