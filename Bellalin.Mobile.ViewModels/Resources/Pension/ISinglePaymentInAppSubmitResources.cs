/*
 * Declares the read-only text for checking a payment before confirming it. It covers a section
 * header per earlier answer, amount and tax relief headers with tooltip and link text, four
 * disclaimer paragraphs, button captions, submitting text, and failure and no-connectivity
 * messages.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
	public interface ISinglePaymentInAppSubmitResources
    {
        string ReviewPaymentTitle { get; }
        string ReviewPaymentDescription { get; }
        string PaymentInformationHeader { get; }
        string EmploymentHeader { get; }
        string ResidencyHeader { get; }
        string OccupationHeader { get; }
        string AnnualSalaryHeader { get; }
        string FundSourceHeader { get; }
        string PaymentAmountHeader { get; }
        /// <summary>
        /// There are two payment amount headers, one named for the no-tax-relief case. The
        /// interface holds both and the caller picks.
        /// </summary>
        string PaymentAmountNoTaxReliefHeader { get; }
        string PaymentAmountHeaderLinkText { get; }
        string NetToolTipTitle { get; }
        string NetToolTipDescription { get; }
        string TaxReliefHeader { get; }
        string TaxReliefLinkText { get; }
        string TaxReliefLinkDescription { get; }
        string TaxAllowanceLearnMoreLinkText { get; }
        string PaymentAllocationHeader { get; }
        string PaymentDisclaimerParagraphOne { get; }
        string PaymentDisclaimerParagraphTwo { get; }
        string PaymentDisclaimerParagraphThree { get; }
        string PaymentDisclaimerParagraphFour { get; }
        string ConfirmButton { get; }
        string NeedHelpButton { get; }
        string SubmittingPaymentFormText { get; }
        string ApiFailureTitle { get; }
        string ApiFailureMessage { get; }
        string PleaseTryAgain { get; }
        string NoConnectivityMessage { get; }
    }
}
