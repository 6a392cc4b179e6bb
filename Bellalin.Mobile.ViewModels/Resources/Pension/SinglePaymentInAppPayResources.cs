/*
 * Implements ISinglePaymentInAppPayResources for the pay step's title, thank-you, step, disclaimer
 * and button texts. Each is a pass-through property with no backing field, so instances hold no
 * state.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// Reads each text from SinglePaymentInAppPayStrings on every access, so the current UI culture decides it.
    /// </summary>
    public class SinglePaymentInAppPayResources : ISinglePaymentInAppPayResources
    {
        public string MakePaymentTitle => SinglePaymentInAppPayStrings.MakePaymentTitle;
        public string ThankYouMessage => SinglePaymentInAppPayStrings.ThankYouMessage;
        /// <summary>
        /// Returned as stored, since nothing here fills in the format; ThankYouMessage is the
        /// separate plain entry.
        /// </summary>
        public string ThankYouMessageWithEmailFormat => SinglePaymentInAppPayStrings.ThankYouMessageWithEmailFormat;
        public string MakePaymentSubHeader => SinglePaymentInAppPayStrings.MakePaymentSubHeader;
        public string MakePaymentStepOne => SinglePaymentInAppPayStrings.MakePaymentStepOne;
        public string MakePaymentStepTwo => SinglePaymentInAppPayStrings.MakePaymentStepTwo;
        public string PaymentTimeDisclaimer => SinglePaymentInAppPayStrings.PaymentTimeDisclaimer;
        public string ButtonDone => SinglePaymentInAppPayStrings.ButtonDone;
        public string ButtonNeedHelp => SinglePaymentInAppPayStrings.ButtonNeedHelp;
    }
}
