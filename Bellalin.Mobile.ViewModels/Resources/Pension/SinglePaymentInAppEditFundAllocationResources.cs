
/*
 * Adapts the fund-allocation edit strings to an interface: each property reads the matching static
 * property of SinglePaymentInAppEditFundAllocationStrings, which looks the key up through a lazily
 * created ResourceManager using the shared Culture override, or the current UI culture while that
 * override is null.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// The application resources concerned with single payment in-app.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.Services.Views.Pension.Single.ISinglePaymentInAppEditFundAllocationResources" />
    /// <seealso cref="ISinglePaymentInAppEditFundAllocationResources" />
    public sealed class SinglePaymentInAppEditFundAllocationResources : ISinglePaymentInAppEditFundAllocationResources
    {
        public string AllocationEntryHint => SinglePaymentInAppEditFundAllocationStrings.AllocationEntryHint;
        public string TrailingText => SinglePaymentInAppEditFundAllocationStrings.TrailingText;
        public string PercentageToAllocate => SinglePaymentInAppEditFundAllocationStrings.PercentageToAllocate;
        public string ButtonConfirm => SinglePaymentInAppEditFundAllocationStrings.ButtonConfirm;
    }    
}
