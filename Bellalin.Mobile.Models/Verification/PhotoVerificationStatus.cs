namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// Where the user's photo identity check stands.
    /// </summary>
    public enum PhotoVerificationStatus
    {
        Unknown,
        NotStarted,
        NotAvailable,
        Allowed,
        Blocked,
        InProgress,
        Searching,
        Enrolled,
        Success,
        Verified,
        Failed,
        Error
    }
}
