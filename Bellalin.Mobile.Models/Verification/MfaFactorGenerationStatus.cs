namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// Outcome of asking for a new second-factor code.
    /// </summary>
    public enum MfaFactorGenerationStatus
    {
        Failed,
        Success,
        Succeeded,
        GeneratedWithErrors,
        LastRequestTooSoon,
        TooSoonSinceLastRequest,
        FailedTooSoonSinceLastRequest,
        TooSoonSinceLastCode,
        QuietWindowHasNotPassed
    }
}
