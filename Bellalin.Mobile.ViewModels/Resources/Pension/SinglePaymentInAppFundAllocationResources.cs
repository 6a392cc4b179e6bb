
/*
 * Exposes fund-allocation screen text through ISinglePaymentInAppFundAllocationResources by
 * forwarding each property to a static resource property, so nothing is stored here and each read
 * performs a fresh lookup. Most members come from SinglePaymentInAppFundAllocationStrings, whose
 * ResourceManager is created on first use and honours that class's static Culture setting; one
 * member reads PensionStrings instead, so its value follows that class's culture setting rather
 * than this one's.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// The application resources concerned with single payment in-app.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.Services.Views.Pension.Single.ISinglePaymentInAppFundAllocationResources" />
    /// <seealso cref="ISinglePaymentInAppFundAllocationResources" />
    public sealed class SinglePaymentInAppFundAllocationResources : ISinglePaymentInAppFundAllocationResources
    {
        public string AllocationOfFunds => SinglePaymentInAppFundAllocationStrings.AllocationOfFunds;
        public string BasedAllocationOfFunds => SinglePaymentInAppFundAllocationStrings.BasedAllocationOfFunds;
        public string FundAllocation => SinglePaymentInAppFundAllocationStrings.FundAllocation;
        public string ChangeYourInvestmentApproach => SinglePaymentInAppFundAllocationStrings.ChangeYourInvestmentApproach;
        public string ChangeYourInvestmentApproachTablet => SinglePaymentInAppFundAllocationStrings.ChangeYourInvestmentApproachTablet;
        public string CallUsLink => SinglePaymentInAppFundAllocationStrings.CallUsLink;
        public string InvestmentApproachRiskDescription => SinglePaymentInAppFundAllocationStrings.InvestmentApproachRiskDescription;
        public string MonthlyPaymentAllocation => SinglePaymentInAppFundAllocationStrings.MonthlyPaymentAllocation;
        public string MonthlyPaymentAllocationNoInvestmentStrategy => SinglePaymentInAppFundAllocationStrings.MonthlyPaymentAllocationNoInvestmentStrategy;
        public string MonthlyPaymentAllocationNoInvestmentStrategyManaged => SinglePaymentInAppFundAllocationStrings.MonthlyPaymentAllocationNoInvestmentStrategyManaged;
        public string UnitsHeld => SinglePaymentInAppFundAllocationStrings.UnitsHeld;
        /// <summary>
        /// UnitsFormat, AllocationFormat and RiskLevelFormat return raw format strings unformatted,
        /// so filling in their placeholders is left to the caller.
        /// </summary>
        public string UnitsFormat => SinglePaymentInAppFundAllocationStrings.UnitsFormat;
        public string UnitPrice => SinglePaymentInAppFundAllocationStrings.UnitPrice;
        public string FundValue => SinglePaymentInAppFundAllocationStrings.FundValue;
        public string Allocation => SinglePaymentInAppFundAllocationStrings.Allocation;
        public string AllocationFormat => SinglePaymentInAppFundAllocationStrings.AllocationFormat;
        public string FundRiskLevel => SinglePaymentInAppFundAllocationStrings.FundRiskLevel;
        /// <summary>
        /// This value comes from PensionStrings rather than this screen's strings class, so editing
        /// this screen's resource file does not change it.
        /// </summary>
        public string FundNamePlaceHolder => PensionStrings.FundNamePlaceHolder;
        public string RiskLevelFormat => SinglePaymentInAppFundAllocationStrings.RiskLevelFormat;
        public string FundFactSheet => SinglePaymentInAppFundAllocationStrings.FundFactSheet;
        public string Next => SinglePaymentInAppFundAllocationStrings.Next;
        /// <summary>
        /// The interface member is NeedsHelp but the resource key read is NeedHelp, so renaming
        /// either side must keep this mapping intact.
        /// </summary>
        public string NeedsHelp => SinglePaymentInAppFundAllocationStrings.NeedHelp;
        public string EditFunds => SinglePaymentInAppFundAllocationStrings.EditFunds;
    }    
}
