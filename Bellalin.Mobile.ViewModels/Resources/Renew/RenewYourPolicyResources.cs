/*
 * Each property forwards to the static member of the same name on RenewResources and is read on
 * every access, with no field or cache in between. The texts whose names end in Format are
 * returned as stored: nothing here fills in their placeholders, so the reader must do that.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Renew
{
    /// <summary>
    /// Exposes the renewal screen's texts from RenewResources through IRenewYourPolicyResources.
    /// </summary>
    public class RenewYourPolicyResources : IRenewYourPolicyResources
    {
        public string RenewYourPolicyTitleFormat => RenewResources.RenewYourPolicyTitleFormat;
        public string PolicyDueToEndFormat => RenewResources.PolicyDueToEndFormat;
        /// <summary>
        /// There are four variants, one for each pairing of monthly or annual payments with short
        /// or long term. This class exposes all four and chooses none of them.
        /// </summary>
        public string CheckYourRenewalDocumentsMonthlyPaymentsShortTerm => RenewResources.CheckYourRenewalDocumentsMonthlyPaymentsShortTerm;
        public string CheckYourRenewalDocumentsMonthlyPaymentsLongTerm => RenewResources.CheckYourRenewalDocumentsMonthlyPaymentsLongTerm;
        public string CheckYourRenewalDocumentsAnnualPaymentsShortTerm => RenewResources.CheckYourRenewalDocumentsAnnualPaymentsShortTerm;
        public string CheckYourRenewalDocumentsAnnualPaymentsLongTerm => RenewResources.CheckYourRenewalDocumentsAnnualPaymentsLongTerm;
        public string CheckYourRenewalDocumentsLinkText => RenewResources.CheckYourRenewalDocumentsLinkText;
        public string ThisYearPriceTitle => RenewResources.ThisYearPriceTitle;
        /// <summary>
        /// This year's price has separate explainers for annual and monthly payments but one link
        /// text that both share.
        /// </summary>
        public string ThisYearPriceAnnualPaymentsExplainer => RenewResources.ThisYearPriceAnnualPaymentsExplainer;
        public string ThisYearPriceMonthlyPaymentsExplainer => RenewResources.ThisYearPriceMonthlyPaymentsExplainer;
        public string ThisYearPriceExplainerLinkText => RenewResources.ThisYearPriceExplainerLinkText;
        /// <summary>
        /// Last year's price has a single explainer, with no split by payment frequency.
        /// </summary>
        public string LastYearPriceTitle => RenewResources.LastYearPriceTitle;
        public string LastYearPriceExplainer => RenewResources.LastYearPriceExplainer;
        public string PremiumFrequency => RenewResources.PremiumFrequency;
        public string PremiumFrequencyMonthly => RenewResources.PremiumFrequencyMonthly;
        public string ButtonBeginRenewal => RenewResources.ButtonBeginRenewal;
        public string ImportantInformation => RenewResources.ImportantInformation;
        public string ImportantInformationLink => RenewResources.ImportantInformationLink;
    }
}
