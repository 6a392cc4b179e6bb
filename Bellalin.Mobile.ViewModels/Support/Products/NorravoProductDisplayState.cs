namespace Bellalin.Mobile.ViewModels.Support.Products
{
    /// <summary>
    /// See INorravoDisplayStateCalculator for how these values are calculated
    /// </summary>
    public enum NorravoProductDisplayState
    {
        /// <summary>
        /// ValuationUnavailable is the default value; Pending is separate, so a valuation on its
        /// way is not shown as unavailable.
        /// </summary>
        ValuationUnavailable,
        ValuationPresent,
        ValuationPending,
        ValuationAvailable = ValuationPresent
    }
}
