/*
 * Declares eleven read-only labels for introducing in-app one-off payments: the steps to take, the
 * bank transfer method, further reading and an add action.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentInAppResources
    {
        string OneOffPayments { get;}
        string MakeOneOffPayment { get;}
        string CompleteOrOnlineForm { get;}
        string TellUsDetails { get;}
        string ConfirmYourFundAllocation { get;}
        string ReviewYourPayment { get;}
        string ThenMakePayment { get; }
        string PaymentViaOnlineBankTransfer { get; }
        string FindOutMoreAbout { get; }
        string YourPensionAndRetirement { get; }
        string AddOneOffPayment { get; }
    }
}
