/*
 * Supplies fund allocation wording as get-only strings, plus chart styling values and one method
 * for per-item colours. Several members are format texts whose placeholders are set by the
 * implementation. Popup title and content members pair up only by name. Every member is read-only
 * through this interface, so callers cannot change a colour or width here.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IFundAllocationResources
    {
        string Header { get; }

        string SubHeaderSingleFund { get; }

        string SubHeaderMultipleFundsFormat { get; }

        string FundNamePlaceholder { get; }

        string UnitsHeld { get; }

        string UnitsFormat { get; }

        string UnitPrice { get; }

        string FundValue { get; }

        string Allocation { get; }

        string AllocationFormat { get; }

        string FundPercentInputHeader { get; }

        string SoftClosedText { get; }

        string CashInvestmentsText { get; }

        string CashInvestmentsLinkText { get; }

        string RiskLevel { get; }

        string RiskLevelFormat { get; }

        string FundFactSheet { get; }

        string UnitsHeldPopupTitle { get; }

        string UnitsHeldPopupContent { get; }

        string UnitPricePopupTitle { get; }

        string UnitPricePopupContent { get; }

        string AllocationPopupTitle { get; }

        string AllocationPopupContent { get; }

        string RiskLevelPopupTitle { get; }

        string EditFundTrailingText { get; }

        string AllocationEntryHint { get; }

        string AllocationMyMoneyEntryHint { get; }

        string CaveatChipText { get; }

        string CaveatTitle { get; }

        string CaveatPopupTitleGeneric { get; }

        string CaveatClosureImminentContentFormat { get; }

        string CaveatClosureImminentContentLink { get; }

        string ClosedToNewMoneyPopupTitle { get; }

        string ClosedToNewMoneyPopupContent { get; }

        string CaveatPopupTitleMoneyMarketFunds { get; }

        string CaveatPopupTitleCommercialPropertyFunds { get; }

        string CaveatPopupTitleCommercialPropertyWithDefermentFunds { get; }

        string CaveatPopupTitleWithProfitFunds { get; }

        /// <summary>
        /// The colour is typed as a string, so its notation is whatever the implementation returns,
        /// and any parsing is up to the caller.
        /// </summary>
        string PensionDetailsChartBorderColor { get; }

        /// <summary>
        /// Unlike the text members, this width is a float, so implementations supply a number.
        /// </summary>
        float PensionDetailsChartBorderWidth { get; }

        string SnapshotChartBorderColor { get; }

        float SnapshotChartBorderWidth { get; }

        string FooterTitle { get; }

        string FooterMessage { get; }

        string FooterCtaText { get; }

        /// <summary>
        /// This is the only method in the interface. It maps an index to a colour string, and the
        /// interface sets no valid index range. What happens for a negative index or one past the
        /// last colour depends entirely on the implementation.
        /// </summary>
        string GetItemColor(int index);
    }
}
