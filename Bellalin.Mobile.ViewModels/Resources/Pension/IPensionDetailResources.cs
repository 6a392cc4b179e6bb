/*
 * Supplies pension detail wording as get-only strings, grouped into value section texts and button
 * texts. Many value section labels have a matching Link member that pairs with them only by name,
 * so the caller joins each label to its link. Several members are format texts whose placeholder
 * counts are set by the implementation alone.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IPensionDetailResources
    {
        // ===== Pension value Section =====
        string PensionValueSectionHeader { get; }

        string PensionNoPaymentsDisclaimer { get; }

        string PensionValueSectionFundAsAtFormat { get; }

        string PensionValueSectionTotalRegularPaymentGross { get; }

        string PaymentMonthlyValueFormat { get; }

        string PaymentValueFormat { get; }

        string PensionValueSectionEmployersGross { get; }

        string PensionValueSectionTotalRegularPaymentGrossLink { get; }

        string PensionValueSectionEmployersGrossLink { get; }

        string PensionValueSectionSalaryExchangeGross { get; }

        string PensionValueSectionYourAVCLink { get; }

        string PensionValueSectionSalaryExchangeGrossLink { get; }

        string PensionValueSectionAccumulationFundValue { get; }

        string PensionValueSectionAccumulationFundValueLink { get; }

        string PensionValueSectionDrawdownFundValue { get; }

        string PensionValueSectionDrawdownFundValueLink { get; }

        string PensionValueSectionYourFundValue { get; }

        string PensionValueSectionTotalMonthlyContributions { get; }

        string PensionValueSectionRegularPayments { get; }

        string PensionValueSectionFormat { get; }

        string PensionValueSectionNetLink { get; }

        string PensionValueSectionGrossLink { get; }

        string PensionValueSectionTaxRelief { get; }

        string PensionValueSectionTaxReliefLink { get; }

        string PensionValueSectionEmployer { get; }

        string PensionValueSectionEmployerLink { get; }

        string PensionValueSectionDirectDebit { get; }

        string PensionValueSectionThirdPartyPayments { get; }

        string PensionValueSectionThirdPartyPaymentsLink { get; }

        // ===== Pension value Button =====
        string PensionValueButtonYourPensionSnapshot { get; }

        string PensionValueButtonYourPensionSnapshotDetail { get; }

        string PensionValueButtonPaymentBreakdownAndPerformance { get; }

        string PensionValueButtonPaymentBreakdownAndPerformanceDetail { get; }

        string PensionValueButtonFundsInvested { get; }

        string PensionValueButtonFundsInvestedDetail { get; }

        string PensionValueButtonTransfer { get; }

        string PensionValueButtonTransferDetail { get; }

        string ViewPensionDocumentsButton { get; }

        string ViewPensionDocumentsButtonDetail { get; }

        /// <summary>
        /// IPensionTabResources declares MoreFromYourPensionButton and its Detail member with the
        /// same names. A class implementing both interfaces serves both with one property unless it
        /// implements one of them explicitly.
        /// </summary>
        string MoreFromYourPensionButton { get; }

        string MoreFromYourPensionButtonDetail { get; }

        string PensionValueButtonHelp { get; }

        string PensionValueButtonHelpDetail { get; }

        string PensionValueButtonHelpAdditionalInfoFormat { get; }

        string PensionValueSectionAdditionalVoluntaryContributionFormat { get; }

        string PensionValueSectionEmployerAvc { get; }

        string PensionValueSectionEmployerAvcLink { get; }

        /// <summary>
        /// AccountValueHeaderFormat, PensionDeterministicDetailsHeaderFormat and the other Format
        /// members above carry no declared argument list, so callers must pass what the
        /// implementation's text expects.
        /// </summary>
        string AccountValueHeaderFormat { get; }

        string PensionValueHeader { get; }

        string PensionDeterministicDetailsHeaderFormat { get; }
    }
}
