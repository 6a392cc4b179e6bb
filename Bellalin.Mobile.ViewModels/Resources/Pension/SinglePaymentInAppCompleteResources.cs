/*
 * Exposes the text for the completed single in-app payment screen through
 * ISinglePaymentInAppCompleteResources. Each property reads the matching static member of
 * SinglePaymentInAppCompleteStrings on every access, with no caching.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class SinglePaymentInAppCompleteResources : ISinglePaymentInAppCompleteResources
    {
        public string CompleteTitle => SinglePaymentInAppCompleteStrings.CompleteTitle;
        public string ThankYouMessage => SinglePaymentInAppCompleteStrings.ThankYouMessage;
        public string EmailMessage => SinglePaymentInAppCompleteStrings.EmailMessage;
        public string PaymentTimeDisclaimer => SinglePaymentInAppCompleteStrings.PaymentTimeDisclaimer;
        public string MakePaymentMessageLink => SinglePaymentInAppCompleteStrings.MakePaymentMessageLink;
        /// <summary>
        /// Returned exactly as stored: this class fills in no placeholders, so any formatting has
        /// to be done by whoever reads it.
        /// </summary>
        public string MakePaymentMessageFormat => SinglePaymentInAppCompleteStrings.MakePaymentMessageFormat;
        public string Done => SinglePaymentInAppCompleteStrings.Done;
    }
}
