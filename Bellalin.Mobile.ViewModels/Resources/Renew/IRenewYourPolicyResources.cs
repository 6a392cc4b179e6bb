/*
 * Declares the read-only text for a policy renewal page. It covers a title and end-date format,
 * renewal document prompts, this year's and last year's price with explainers, premium frequency,
 * a begin-renewal button, and important information with its link.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Renew
{
    public interface IRenewYourPolicyResources
    {
        string RenewYourPolicyTitleFormat { get; }
        string PolicyDueToEndFormat { get; }
        /// <summary>
        /// Four document prompts cover monthly or annual payments crossed with short or long term,
        /// and the caller picks among them.
        /// </summary>
        string CheckYourRenewalDocumentsMonthlyPaymentsShortTerm { get; }
        string CheckYourRenewalDocumentsMonthlyPaymentsLongTerm { get; }
        string CheckYourRenewalDocumentsAnnualPaymentsShortTerm { get; }
        string CheckYourRenewalDocumentsAnnualPaymentsLongTerm { get; }
        string CheckYourRenewalDocumentsLinkText { get; }
        string ThisYearPriceTitle { get; }
        string ThisYearPriceAnnualPaymentsExplainer { get; }
        string ThisYearPriceMonthlyPaymentsExplainer { get; }
        string ThisYearPriceExplainerLinkText { get; }
        string LastYearPriceTitle { get; }
        string LastYearPriceExplainer { get; }
        string PremiumFrequency { get; }
        string PremiumFrequencyMonthly { get; }
        string ButtonBeginRenewal { get; }
        string ImportantInformation { get; }
        string ImportantInformationLink { get; }
    }
}
