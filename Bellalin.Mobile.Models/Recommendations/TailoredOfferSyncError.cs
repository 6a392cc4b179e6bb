namespace Bellalin.Mobile.Models.Recommendations
{
    /// <summary>
    /// Why syncing tailored offers failed.
    /// </summary>
    public enum TailoredOfferSyncError
    {
        Unknown,
        NoConnection,
        Timeout,
        ServerError
    }
}
