/*
 * Implements ISinglePaymentInAppSubmitResources for the review-and-confirm step, each member a
 * pass-through with no backing field. It covers headers for payment, employment and fund source
 * details, tax relief texts, four disclaimer paragraphs, buttons and failure messages.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    /// <summary>
    /// Reads each text from SinglePaymentInAppSubmitStrings on every access, so the current UI culture decides it.
    /// </summary>
    public class SinglePaymentInAppSubmitResources : ISinglePaymentInAppSubmitResources
    {
        public string ReviewPaymentTitle => SinglePaymentInAppSubmitStrings.ReviewPaymentTitle;
        public string ReviewPaymentDescription => SinglePaymentInAppSubmitStrings.ReviewPaymentDescription;
        public string PaymentInformationHeader => SinglePaymentInAppSubmitStrings.PaymentInformationHeader;
        public string EmploymentHeader => SinglePaymentInAppSubmitStrings.EmploymentHeader;
        public string ResidencyHeader => SinglePaymentInAppSubmitStrings.ResidencyHeader;
        public string OccupationHeader => SinglePaymentInAppSubmitStrings.OccupationHeader;
        public string AnnualSalaryHeader => SinglePaymentInAppSubmitStrings.AnnualSalaryHeader;
        public string FundSourceHeader => SinglePaymentInAppSubmitStrings.FundSourceHeader;
        /// <summary>
        /// There are two amount headers, with and without tax relief; choosing between them is left
        /// to the caller. The link text is a separate entry.
        /// </summary>
        public string PaymentAmountHeader => SinglePaymentInAppSubmitStrings.PaymentAmountHeader;
        public string PaymentAmountNoTaxReliefHeader => SinglePaymentInAppSubmitStrings.PaymentAmountNoTaxReliefHeader;
        public string PaymentAmountHeaderLinkText => SinglePaymentInAppSubmitStrings.PaymentAmountHeaderLinkText;
        /// <summary>
        /// The tooltip title and description are separate entries, read again on every access like
        /// every member here.
        /// </summary>
        public string NetToolTipTitle => SinglePaymentInAppSubmitStrings.NetToolTipTitle;
        public string NetToolTipDescription => SinglePaymentInAppSubmitStrings.NetToolTipDescription;
        /// <summary>
        /// The tax relief header, link text and link description, plus the allowance learn-more
        /// link, are separate entries with no formatting applied here.
        /// </summary>
        public string TaxReliefHeader => SinglePaymentInAppSubmitStrings.TaxReliefHeader;
        public string TaxReliefLinkText => SinglePaymentInAppSubmitStrings.TaxReliefLinkText;
        public string TaxReliefLinkDescription => SinglePaymentInAppSubmitStrings.TaxReliefLinkDescription;
        public string TaxAllowanceLearnMoreLinkText => SinglePaymentInAppSubmitStrings.TaxAllowanceLearnMoreLinkText;
        public string PaymentAllocationHeader => SinglePaymentInAppSubmitStrings.PaymentAllocationHeader;
        /// <summary>
        /// The disclaimer comes as four separate paragraphs rather than one string, so the caller
        /// controls their order and spacing.
        /// </summary>
        public string PaymentDisclaimerParagraphOne => SinglePaymentInAppSubmitStrings.PaymentDisclaimerParagraphOne;
        public string PaymentDisclaimerParagraphTwo => SinglePaymentInAppSubmitStrings.PaymentDisclaimerParagraphTwo;
        public string PaymentDisclaimerParagraphThree => SinglePaymentInAppSubmitStrings.PaymentDisclaimerParagraphThree;
        public string PaymentDisclaimerParagraphFour => SinglePaymentInAppSubmitStrings.PaymentDisclaimerParagraphFour;
        public string ConfirmButton => SinglePaymentInAppSubmitStrings.ConfirmButton;
        public string NeedHelpButton => SinglePaymentInAppSubmitStrings.NeedHelpButton;
        public string SubmittingPaymentFormText => SinglePaymentInAppSubmitStrings.SubmittingPaymentFormText;
        /// <summary>
        /// The failure title, failure message, retry prompt and no-connectivity text are separate
        /// entries; this class does not choose which one is shown.
        /// </summary>
        public string ApiFailureTitle => SinglePaymentInAppSubmitStrings.ApiFailureTitle;
        public string ApiFailureMessage => SinglePaymentInAppSubmitStrings.ApiFailureMessage;
        public string PleaseTryAgain => SinglePaymentInAppSubmitStrings.PleaseTryAgain;
        public string NoConnectivityMessage => SinglePaymentInAppSubmitStrings.NoConnectivityMessage;
    }
}
