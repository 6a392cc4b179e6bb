/*
 * Supplies the beneficiaries screens with text by forwarding each IYourBeneficiariesResources
 * property to the PensionStrings member of the same name with a YourBeneficiaries prefix. Getters
 * reread the source on every access and hold no state.
 */
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class YourBeneficiariesResources : IYourBeneficiariesResources
    {
        public string BeneficiariesManageButtonText => PensionStrings.YourBeneficiariesManageButtonText;

        public string BeneficiariesManageTitle => PensionStrings.YourBeneficiariesManageTitle;

        public string BeneficiariesManageSubheader => PensionStrings.YourBeneficiariesManageSubheader;

        public string BeneficiariesManageParaOne => PensionStrings.YourBeneficiariesManageParaOne;

        public string BeneficiariesAddButtonText => PensionStrings.YourBeneficiariesAddButtonText;

        /// <summary>
        /// The NoBeneficiaries texts and the Subheader texts form alternative sets; which set is
        /// shown is chosen by the consumer, not here.
        /// </summary>
        public string BeneficiariesNoBeneficiariesSubheader => PensionStrings.YourBeneficiariesNoBeneficiariesSubheader;

        /// <summary>
        /// Returned unformatted; any substitution into this format string is done by the caller.
        /// </summary>
        public string BeneficiariesSubheaderFormat => PensionStrings.YourBeneficiariesSubheaderFormat;

        public string BeneficiarySubheader => PensionStrings.YourBeneficiarySubheader;

        public string BeneficiariesNoBeneficiariesParaOne => PensionStrings.YourBeneficiariesNoBeneficiariesParaOne;

        public string BeneficiariesNoBeneficiariesParaTwo => PensionStrings.YourBeneficiariesNoBeneficiariesParaTwo;

        public string BeneficiariesRelationshipText => PensionStrings.YourBeneficiariesRelationshipText;

        public string BeneficiariesPercentageText => PensionStrings.YourBeneficiariesPercentageText;

        public string BeneficiariesDescriptionText => PensionStrings.YourBeneficiariesDescriptionText;

        /// <summary>
        /// Link text is separate from the description text, leaving their combination to the
        /// consumer.
        /// </summary>
        public string BeneficiariesDescriptionLinkText => PensionStrings.YourBeneficiariesDescriptionLinkText;
    }
}
