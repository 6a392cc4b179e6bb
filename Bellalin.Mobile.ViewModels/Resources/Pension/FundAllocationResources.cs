/*
 * Supplies the display text and chart styling for a fund allocation view through
 * IFundAllocationResources. Text properties are expression-bodied, so each read forwards to a
 * member of one of four strings classes and the class keeps no mutable state. Chart border colour
 * and width come from private constants in two presets, one for the pension details chart and one
 * for the snapshot chart. Per-item colours come from a fixed palette that GetItemColor cycles
 * through by index, so any number of items can be coloured without running out.
 */
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class FundAllocationResources : IFundAllocationResources
    {
        /// <summary>
        /// The four constants form two chart presets, and the getters near the end of the class
        /// return them unchanged, so a preset is edited here rather than in those getters.
        /// </summary>
        private const string PensionDetailsBorderColor = "#ffffff";
        private const string SnapshotBorderColor = "#004fb6";
        private const float PensionDetailsBorderWidth = 0.5f;
        /// <summary>
        /// Written as an int literal; C# converts 3 implicitly to 3.0f for the float constant.
        /// </summary>
        private const float SnapshotBorderWidth = 3;

        public string Header => PensionStrings.HowFundsAreInvestedHeader;

        public string SubHeaderSingleFund => PensionStrings.HowFundsAreInvestedSubHeaderSingleFund;

        /// <summary>
        /// The value is returned as stored with no values filled in here, as with every other
        /// property in this class whose name ends in Format.
        /// </summary>
        public string SubHeaderMultipleFundsFormat => PensionStrings.HowFundsAreInvestedSubHeaderFormat;

        public string FundNamePlaceholder => PensionStrings.FundNamePlaceHolder;

        public string UnitsHeld => SinglePaymentInAppFundAllocationStrings.UnitsHeld;

        public string UnitsFormat => SinglePaymentInAppFundAllocationStrings.UnitsFormat;

        public string UnitPrice => SinglePaymentInAppFundAllocationStrings.UnitPrice;

        public string FundValue => SinglePaymentInAppFundAllocationStrings.FundValue;

        public string Allocation => SinglePaymentInAppFundAllocationStrings.Allocation;

        public string AllocationFormat => SinglePaymentInAppFundAllocationStrings.AllocationFormat;

        public string FundPercentInputHeader => SinglePaymentInAppFundAllocationStrings.FundPercentInputHeader;

        public string SoftClosedText => SinglePaymentInAppFundAllocationStrings.SoftClosedText;

        public string CashInvestmentsText => SinglePaymentInAppFundAllocationStrings.CashInvestmentsText;

        public string CashInvestmentsLinkText => SinglePaymentInAppFundAllocationStrings.CashInvestmentsLinkText;

        public string RiskLevel => SinglePaymentInAppFundAllocationStrings.FundRiskLevel;

        public string RiskLevelFormat => SinglePaymentInAppFundAllocationStrings.RiskLevelFormat;

        public string FundFactSheet => SinglePaymentInAppFundAllocationStrings.FundFactSheet;

        public string UnitsHeldPopupTitle => PensionStrings.HowFundsAreInvestedUnitsHeldPopupTitle;

        public string UnitsHeldPopupContent => PensionStrings.HowFundsAreInvestedUnitsHeldPopupContent;

        public string UnitPricePopupTitle => PensionStrings.HowFundsAreInvestedUnitPricePopupTitle;

        public string UnitPricePopupContent => PensionStrings.HowFundsAreInvestedUnitPricePopupContent;

        public string AllocationPopupTitle => PensionStrings.HowFundsAreInvestedAllocationPopupTitle;

        public string AllocationPopupContent => PensionStrings.HowFundsAreInvestedAllocationPopupContent;

        public string RiskLevelPopupTitle => PensionStrings.HowFundsAreInvestedFundRiskLevelPopupTitle;

        /// <summary>
        /// The edit-allocation texts come from a separate strings class from the allocation texts
        /// above.
        /// </summary>
        public string EditFundTrailingText => SinglePaymentInAppEditFundAllocationStrings.TrailingText;

        public string AllocationEntryHint => SinglePaymentInAppEditFundAllocationStrings.AllocationEntryHint;

        public string AllocationMyMoneyEntryHint => SinglePaymentInAppEditFundAllocationStrings.AllocationMyMoneyEntryHint;

        public string CaveatChipText => SinglePaymentInAppFundAllocationStrings.CaveatChipText;

        public string CaveatTitle => FundAllocationStrings.CaveatTitle;

        public string CaveatPopupTitleGeneric => FundAllocationStrings.CaveatPopupTitleGeneric;

        public string CaveatClosureImminentContentFormat => FundAllocationStrings.CaveatClosureImminentContentFormat;

        public string CaveatClosureImminentContentLink => FundAllocationStrings.CaveatClosureImminentContentLink;

        public string ClosedToNewMoneyPopupTitle => FundAllocationStrings.ClosedToNewMoneyPopupTitle;

        public string ClosedToNewMoneyPopupContent => FundAllocationStrings.ClosedToNewMoneyPopupContent;

        public string CaveatPopupTitleMoneyMarketFunds => FundAllocationStrings.CaveatPopupTitleMoneyMarketFunds;

        public string CaveatPopupTitleCommercialPropertyFunds => FundAllocationStrings.CaveatPopupTitleCommercialPropertyFunds;

        public string CaveatPopupTitleCommercialPropertyWithDefermentFunds => FundAllocationStrings.CaveatPopupTitleCommercialPropertyWithDefermentFunds;

        public string CaveatPopupTitleWithProfitFunds => FundAllocationStrings.CaveatPopupTitleWithProfitFunds;

        /// <summary>
        /// These four getters only re-expose the private constants, so they return the same values
        /// on every call.
        /// </summary>
        public string PensionDetailsChartBorderColor => PensionDetailsBorderColor;

        public float PensionDetailsChartBorderWidth => PensionDetailsBorderWidth;

        public string SnapshotChartBorderColor => SnapshotBorderColor;

        public float SnapshotChartBorderWidth => SnapshotBorderWidth;

        public string FooterTitle => FundAllocationStrings.FooterTitle;

        public string FooterMessage => FundAllocationStrings.FooterMessage;

        public string FooterCtaText => FundAllocationStrings.FooterCtaText;

        /// <summary>
        /// Palette in '#RRGGBB' form; its order sets which colour the first, second and later items
        /// get, and its length of 10 sets when colours start repeating.
        /// </summary>
        private readonly string[] _itemColors =
        {
            "#294682",
            "#1A61BD",
            "#5A8DCD",
            "#B2CAE9",
            "#44C0FF",
            "#317D99",
            "#009AB1",
            "#73C8D4",
            "#BFE6EB",
            "#5C596D",
        };

        /// <summary>
        /// The remainder wraps the index into the palette: index 3 gives the fourth entry and index
        /// 12 gives 12 % 10 = 2, the third entry, so items ten apart share a colour. The index must
        /// be zero or more, because C# keeps the sign of the dividend, so -1 % 10 is -1 and the
        /// array access throws IndexOutOfRangeException.
        /// </summary>
        public string GetItemColor(int index) => _itemColors[index % _itemColors.Length];
    }
}
