/*
 * Declares the read-only text for a beneficiaries section. It covers the manage title, subheader,
 * paragraph and button, an add button, subheaders and paragraphs for when there are none, a
 * subheader format, and labels for relationship and percentage.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IYourBeneficiariesResources
    {
        string BeneficiariesManageButtonText { get; }
        string BeneficiariesManageTitle { get; }
        string BeneficiariesManageSubheader { get; }
        string BeneficiariesManageParaOne { get; }
        string BeneficiariesAddButtonText { get; }
        string BeneficiariesNoBeneficiariesSubheader { get; }
        string BeneficiariesSubheaderFormat { get; }
        string BeneficiarySubheader { get; }
        string BeneficiariesNoBeneficiariesParaOne { get; }
        string BeneficiariesNoBeneficiariesParaTwo { get; }
        string BeneficiariesRelationshipText { get; }
        string BeneficiariesPercentageText { get; }
    }
}
