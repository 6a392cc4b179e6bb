namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// Outcome of checking a second-factor code.
    /// </summary>
    public enum MfaFactorVerificationStatus
    {
        Unknown,
        Success,
        Verified,
        CodeVerified,
        BadFactorCode,
        CodeVerificationFailed,
        Locked
    }
}
