/*
 * Two destinations with aliases: DisplayFundQuotes equals ChooseYourOwn (0) and
 * DisplayInvestmentApproach equals Managed (1).
 */
namespace Bellalin.Mobile.Behaviors.Pensions
{
    public enum FundAllocationNavigationDestination
    {
        ChooseYourOwn,
        Managed,
        DisplayFundQuotes = ChooseYourOwn,
        DisplayInvestmentApproach = Managed
    }
}
