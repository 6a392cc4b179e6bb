namespace Bellalin.Mobile.Behaviors.TailoredOffers
{
    /// <summary>
    /// The state of the tailored offers sync, and why it failed.
    /// </summary>
    public enum TailoredOffersSyncStatus
    {
        Unknown,
        Syncing,
        Completed,
        FailedNoConnection,
        FailedServerError,
        FailedTimeout
    }
}
