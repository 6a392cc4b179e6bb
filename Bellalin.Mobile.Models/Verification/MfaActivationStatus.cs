namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// Outcome of turning on a second factor.
    /// </summary>
    public enum MfaActivationStatus
    {
        Failed,
        Success,
        Activated,
        IncorrectCode,
        VerificationFailure,
        Locked,
        PreferenceAlreadySet,
        TooSoonSinceLastRequest
    }
}
