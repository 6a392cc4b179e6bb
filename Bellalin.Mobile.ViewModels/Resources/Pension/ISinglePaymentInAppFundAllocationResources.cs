/*
 * Declares the read-only labels for a fund allocation screen: headings, investment approach text
 * with a Tablet variant, per-fund detail labels such as units, unit price, value, allocation and
 * risk level, and navigation captions.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentInAppFundAllocationResources
    {
        string AllocationOfFunds { get; }
        string BasedAllocationOfFunds { get; }
        string FundAllocation { get; }
        string ChangeYourInvestmentApproach { get; }
        string ChangeYourInvestmentApproachTablet { get; }
        string CallUsLink { get; }
        string InvestmentApproachRiskDescription { get; }
        string MonthlyPaymentAllocation { get; }
        /// <summary>
        /// Three monthly payment allocation texts sit side by side. The interface does not pick
        /// one, so the caller chooses which applies.
        /// </summary>
        string MonthlyPaymentAllocationNoInvestmentStrategy { get; }
        string MonthlyPaymentAllocationNoInvestmentStrategyManaged { get; }
        string UnitsHeld { get; }
        string UnitsFormat { get; }
        string UnitPrice { get; }
        string FundValue { get; }
        string Allocation { get; }
        string AllocationFormat { get; }
        string FundRiskLevel { get; }
        string FundNamePlaceHolder { get; }
        string RiskLevelFormat { get; }
        string FundFactSheet { get; }

        /// <summary>
        /// These captions are declared here as well as in sibling resource interfaces, so each
        /// implementation may return its own wording.
        /// </summary>
        string Next { get; }
        string NeedsHelp { get; }
        string EditFunds { get; }
    }
}
