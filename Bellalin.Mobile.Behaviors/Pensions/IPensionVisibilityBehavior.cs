/*
 * Derives pension screen visibility flags from a PensionProduct. Init is the only member that
 * receives the product. The seventeen read-only bool properties take no arguments, so any answer
 * that depends on the product relies on an earlier Init call.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface IPensionVisibilityBehavior
    {
        void Init(PensionProduct product);

        bool TransferValueNavigationVisible { get; }

        bool BeneficiariesNavigationVisible { get; }

        bool YourPaymentBreakdownNavigationVisible { get; }

        bool HowMyFundsAreInvestedNavigationVisible { get; }

        bool DisplayReplacementCopy { get; }

        bool ShowDeterministicDetails { get; }

        bool RegularPaymentsVisible { get; }

        bool SinglePaymentVisible { get; }

        bool DisplayFundMonthlyValues { get; }

        bool ChangeRetirementDateVisible { get; }

        bool TransferPensionFundVisible { get; }

        bool PensionDocumentsVisible { get; }

        bool MoreFromYourPensionVisible { get; }

        bool FutureOfYourPensionVisible { get; }

        bool EligibleForOnlineTransferInJourney { get; }

        bool BookGuidanceCallVisible { get; }

        bool ManageTabVisible { get; }
    }
}
