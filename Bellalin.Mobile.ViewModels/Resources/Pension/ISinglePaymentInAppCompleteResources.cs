/*
 * Exposes seven get-only texts for the completed payment view. MakePaymentMessageFormat and
 * MakePaymentMessageLink are separate members, so joining them is left to the caller.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentInAppCompleteResources
    {
        string CompleteTitle { get; }

        string ThankYouMessage { get; }

        string EmailMessage { get; }

        string PaymentTimeDisclaimer { get; }

        string MakePaymentMessageLink { get; }

        string MakePaymentMessageFormat { get; }

        string Done { get; }
    }
}
