/*
 * Gives code that holds an ISinglePaymentInAppCommonResources the shared single-payment texts,
 * such as the quit alert, the tax relief tooltip and the bank detail titles. These are
 * expression-bodied properties that read SinglePaymentInAppCommonStrings on each access and store
 * nothing.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class SinglePaymentInAppCommonResources : ISinglePaymentInAppCommonResources
    {
        public string QuitAlertTitle => SinglePaymentInAppCommonStrings.QuitAlertTitle;

        public string QuitAlertMessage => SinglePaymentInAppCommonStrings.QuitAlertMessage;

        public string TaxReliefToolTipTitle => SinglePaymentInAppCommonStrings.TaxReliefToolTipTitle;

        public string TaxReliefToolTipDescription => SinglePaymentInAppCommonStrings.TaxReliefToolTipDescription;

        public string TaxReliefToolTipDescriptionLinkText => SinglePaymentInAppCommonStrings.TaxReliefToolTipDescriptionLinkText;

        public string TotalToPayTitle => SinglePaymentInAppCommonStrings.TotalToPayTitle;

        public string AccountNameTitle => SinglePaymentInAppCommonStrings.AccountNameTitle;

        public string PaymentReferenceTitle => SinglePaymentInAppCommonStrings.PaymentReferenceTitle;

        public string AccountNumberTitle => SinglePaymentInAppCommonStrings.AccountNumberTitle;

        public string SortCodeTitle => SinglePaymentInAppCommonStrings.SortCodeTitle;

        public string CopiedToClipboardConfirmation => SinglePaymentInAppCommonStrings.CopiedToClipboardConfirmation;

        /// <summary>
        /// Returned unformatted, so any argument substitution is left to the caller.
        /// </summary>
        public string ProgressInfoFormat => SinglePaymentInAppCommonStrings.ProgressInfoFormat;

        /// <summary>
        /// This is the only name here that differs from its source: ButtonNeedHelp reads
        /// SinglePaymentInAppCommonStrings.ButtonHelp.
        /// </summary>
        public string ButtonNeedHelp => SinglePaymentInAppCommonStrings.ButtonHelp;
    }
}
