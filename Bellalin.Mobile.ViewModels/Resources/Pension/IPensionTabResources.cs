/*
 * Supplies pension tab button wording as get-only strings, mostly as title and detail pairs. Some
 * members, such as PensionGuidanceCallButtonImage, are strings that are not display text in the
 * same sense. Nothing here checks what they contain. Pairing titles with details and choosing
 * among variants is left to the caller.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IPensionTabResources
    {
        // ===== Pension tab Button =====
        string PensionValueButtonRetirementAgeAdditionalInfoFormat { get; }

        string PensionValueButtonSetRetirementAgeAdditionalInfo { get; }

        string PensionValueButtonRetirementAge { get; }

        string PensionValueButtonRetirementAgeDetail { get; }

        string PensionButtonMakeRegularPaymentsDetails { get; }

        string PensionButtonMakePaymentsDetails { get; }

        string PensionButtonMakePayments { get; }

        string PensionValueButtonTransferPensionFund { get; }

        string PensionValueButtonTransferPensionFundDetails { get; }

        string YourBeneficiariesManageButtonText { get; }

        string YourBeneficiariesManageButtonTextDetail { get; }

        string PensionValueButtonFutureDetail { get; }

        /// <summary>
        /// These two members share names with IPensionDetailResources, so one class implementing
        /// both interfaces returns the same text for each unless it implements one explicitly.
        /// </summary>
        string MoreFromYourPensionButton { get; }

        string MoreFromYourPensionButtonDetail { get; }

        string PensionGuidanceCallButtonImage { get; }

        string BookGuidanceCallButton { get; }

        string BookGuidanceCallButtonDetail { get; }

        /// <summary>
        /// Three additional-info members exist for beneficiaries: two fixed texts and one format
        /// text. The caller picks the one to show and fills the format with arguments matching the
        /// implementation's placeholders.
        /// </summary>
        string YourSetBeneficiariesManageButtonTextAdditionalInfo { get; }

        string YourBeneficiaryManageButtonTextAdditionalInfo { get; }

        string YourBeneficiariesManageButtonTextAdditionalInfoFormat { get; }

        string PensionValueButtonFuture { get; }

        string YourPaymentBreakdownSubheader { get; }

        string YourPaymentBreakdownFooterText { get; }

        string YourPaymentBreakdownButtonText { get; }

    }
}
