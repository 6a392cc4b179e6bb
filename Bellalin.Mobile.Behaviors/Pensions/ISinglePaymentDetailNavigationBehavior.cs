/*
 * Picks a FundAllocationNavigationDestination synchronously, taking no arguments.
 */
namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface ISinglePaymentDetailNavigationBehavior
    {
        FundAllocationNavigationDestination GetFundAllocationNavigationDestination();
    }
}
