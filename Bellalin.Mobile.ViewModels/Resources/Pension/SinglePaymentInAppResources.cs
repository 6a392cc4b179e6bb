/*
 * Implements ISinglePaymentInAppResources as pass-through properties with no backing fields, so
 * any instance returns the same one-off payment texts.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// Reads each text from SinglePaymentInAppStrings on every access, so the current UI culture decides it.
    /// </summary>
    public class SinglePaymentInAppResources : ISinglePaymentInAppResources
    {
        public string OneOffPayments => SinglePaymentInAppStrings.OneOffPayments;
        public string MakeOneOffPayment => SinglePaymentInAppStrings.MakeOneOffPayment;
        public string CompleteOrOnlineForm => SinglePaymentInAppStrings.CompleteOrOnlineForm;
        public string TellUsDetails => SinglePaymentInAppStrings.TellUsDetails;
        public string ConfirmYourFundAllocation => SinglePaymentInAppStrings.ConfirmYourFundAllocation;
        public string ReviewYourPayment => SinglePaymentInAppStrings.ReviewYourPayment;
        public string ThenMakePayment => SinglePaymentInAppStrings.ThenMakePayment;
        /// <summary>
        /// Any combining of entries, such as FindOutMoreAbout with YourPensionAndRetirement,
        /// happens in the caller; this class only returns each one.
        /// </summary>
        public string PaymentViaOnlineBankTransfer => SinglePaymentInAppStrings.PaymentViaOnlineBankTransfer;
        public string FindOutMoreAbout => SinglePaymentInAppStrings.FindOutMoreAbout;
        public string YourPensionAndRetirement => SinglePaymentInAppStrings.YourPensionAndRetirement;
        public string AddOneOffPayment => SinglePaymentInAppStrings.AddOneOffPayment;
    }
}
