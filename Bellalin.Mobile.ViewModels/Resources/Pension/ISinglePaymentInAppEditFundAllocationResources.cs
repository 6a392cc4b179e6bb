/*
 * Declares four read-only text values for editing a fund allocation percentage: an entry hint,
 * trailing text, a label and a confirm button caption.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentInAppEditFundAllocationResources
    {
        string AllocationEntryHint { get; }
        string TrailingText { get; }
        string PercentageToAllocate { get; }
        string ButtonConfirm { get; }
    }
}
