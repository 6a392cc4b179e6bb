/*
 * Holds an immutable set of optional string tags, one for each action on a fund allocation
 * element, set once through the constructor and exposed read-only.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    [ExcludeFromCodeCoverage]
    public sealed class FundAllocationElementActionTags
    {
        /// <summary>
        /// Every parameter defaults to null, so callers pass only the tags they need by name and
        /// every other tag stays null.
        /// </summary>
        public FundAllocationElementActionTags(string unitsOfHeldTag = null, string unitsOfPriceTag = null, string allocationTag = null,
            string fundRiskLevelTag = null, string fundFactSheetTag = null, string faqTag = null, string showFundInfoTag = null)
        {
            UnitsOfHeldTag = unitsOfHeldTag;
            UnitsOfPriceTag = unitsOfPriceTag;
            AllocationTag = allocationTag;
            FundRiskLevelTag = fundRiskLevelTag;
            FundFactSheetTag = fundFactSheetTag;
            FaqTag = faqTag;
            ShowFundInfoTag = showFundInfoTag;
        }

        public string UnitsOfHeldTag { get; }

        public string UnitsOfPriceTag { get; }

        public string AllocationTag { get; }

        public string FundRiskLevelTag { get; }

        public string FundFactSheetTag { get; }

        public string FaqTag { get; }
        
        public string ShowFundInfoTag { get; }
    }
}
