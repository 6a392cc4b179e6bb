namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// See INorravoDisplayStateCalculator for how these values are calculated
    /// </summary>
    public enum NorravoAccountDisplayState
    {
        /// <summary>
        /// ValuationUnavailable is the default value of this enum.
        /// </summary>
        ValuationUnavailable,
        ValuationPresent,
        NoActivePlans,
        Prospect,
        PendingCompliance,
        ValuationAvailable = ValuationPresent,
        Unavailable = ValuationUnavailable
    }
}
