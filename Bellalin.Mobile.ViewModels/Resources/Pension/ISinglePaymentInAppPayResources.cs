/*
 * Declares the read-only text for the payment confirmation step: a title, thank-you text, two
 * payment steps, a timing disclaimer and two button captions.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentInAppPayResources
    {
        string MakePaymentTitle { get; }

        /// <summary>
        /// There are two thank-you variants, one named for an email, and the caller decides which
        /// to read.
        /// </summary>
        string ThankYouMessage { get; }
        string ThankYouMessageWithEmailFormat { get; }
        string MakePaymentSubHeader { get; }
        string MakePaymentStepOne { get; }
        string MakePaymentStepTwo { get; }
        string PaymentTimeDisclaimer { get; }
        string ButtonDone { get; }
        string ButtonNeedHelp { get; }
    }
}
