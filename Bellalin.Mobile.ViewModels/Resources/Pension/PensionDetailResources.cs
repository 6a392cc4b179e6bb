/*
 * Supplies the text for a pension detail screen: the pension value section with its payment and
 * fund value labels, the buttons leading to further pages with their detail lines, and the header
 * texts. Every property forwards on each access to a member of PensionStrings, so the class holds
 * no state and its values change only when that strings class does. Many labels are paired with a
 * sibling ending in Link, and the buttons with a sibling ending in Detail; the two halves of a
 * pair are separate strings read independently.
 */
using MvxStrings = Bellalin.Mobile.ViewModels.Mvx.CommonStrings;
using PhoneNumberStrings = Bellalin.Mobile.ViewModels.Support.Products.Cards.PhoneNumberStrings;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class PensionDetailResources : IPensionDetailResources
    {
        public string PensionValueSectionHeader => PensionStrings.PensionValueSectionHeader;

        public string PensionNoPaymentsDisclaimer => PensionStrings.PensionNoPaymentsDisclaimer;

        /// <summary>
        /// Returned as stored with no values filled in here, as with every property in this class
        /// whose name ends in Format.
        /// </summary>
        public string PensionValueSectionFundAsAtFormat => PensionStrings.PensionValueSectionFundAsAtFormat;

        public string PensionValueSectionTotalRegularPaymentGross => PensionStrings.PensionValueSectionTotalRegularPaymentGross;

        public string PaymentMonthlyValueFormat => PensionStrings.PaymentMonthlyValueFormat;

        public string PaymentValueFormat => PensionStrings.PaymentValueFormat;

        public string PensionValueSectionEmployersGross => PensionStrings.PensionValueSectionEmployersGross;

        /// <summary>
        /// Each property ending in Link pairs with the label of the same stem; they are separate
        /// strings, so editing one leaves the other unchanged.
        /// </summary>
        public string PensionValueSectionTotalRegularPaymentGrossLink => PensionStrings.PensionValueSectionTotalRegularPaymentGrossLink;

        public string PensionValueSectionEmployersGrossLink => PensionStrings.PensionValueSectionEmployersGrossLink;

        public string PensionValueSectionSalaryExchangeGross => PensionStrings.PensionValueSectionSalaryExchangeGross;

        public string PensionValueSectionSalaryExchangeGrossLink => PensionStrings.PensionValueSectionSalaryExchangeGrossLink;

        /// <summary>
        /// Accumulation and drawdown fund values each have a label and link pair, while the plain
        /// YourFundValue label below has no link partner.
        /// </summary>
        public string PensionValueSectionAccumulationFundValue => PensionStrings.PensionValueSectionAccumulationFundValue;

        public string PensionValueSectionAccumulationFundValueLink => PensionStrings.PensionValueSectionAccumulationFundValueLink;

        public string PensionValueSectionDrawdownFundValue => PensionStrings.PensionValueSectionDrawdownFundValue;

        public string PensionValueSectionDrawdownFundValueLink => PensionStrings.PensionValueSectionDrawdownFundValueLink;

        public string PensionValueSectionYourFundValue => PensionStrings.PensionValueSectionYourFundValue;

        public string PensionValueSectionTotalMonthlyContributions => PensionStrings.PensionValueSectionTotalMonthlyContributions;

        public string PensionValueSectionRegularPayments => PensionStrings.PensionValueSectionRegularPayments;

        public string PensionValueSectionFormat => PensionStrings.PensionValueSectionFormat;

        /// <summary>
        /// The net, gross and AVC link properties have no label of the same stem in this class.
        /// </summary>
        public string PensionValueSectionNetLink => PensionStrings.PensionValueSectionNetLink;

        public string PensionValueSectionGrossLink => PensionStrings.PensionValueSectionGrossLink;

        public string PensionValueSectionYourAVCLink => PensionStrings.PensionValueSectionYourAVCLink;

        public string PensionValueSectionTaxRelief => PensionStrings.PensionValueSectionTaxRelief;

        public string PensionValueSectionTaxReliefLink => PensionStrings.PensionValueSectionTaxReliefLink;

        public string PensionValueSectionEmployer => PensionStrings.PensionValueSectionEmployer;

        public string PensionValueSectionEmployerLink => PensionStrings.PensionValueSectionEmployerLink;

        public string PensionValueSectionThirdPartyPayments => PensionStrings.PensionValueSectionThirdPartyPayments;

        public string PensionValueSectionThirdPartyPaymentsLink => PensionStrings.PensionValueSectionThirdPartyPaymentsLink;

        /// <summary>
        /// The two snapshot getters read members whose names carry an extra Payment, so trace them
        /// by the right-hand name.
        /// </summary>
        public string PensionValueButtonYourPensionSnapshot => PensionStrings.PensionValueButtonPaymentYourPensionSnapshot;

        public string PensionValueButtonYourPensionSnapshotDetail => PensionStrings.PensionValueButtonPaymentYourPensionSnapshotDetail;

        public string PensionValueButtonPaymentBreakdownAndPerformance => PensionStrings.PensionValueButtonPaymentBreakdownAndPerformance;

        public string PensionValueButtonPaymentBreakdownAndPerformanceDetail => PensionStrings.PensionValueButtonPaymentBreakdownAndPerformanceDetail;

        public string PensionValueButtonFundsInvested => PensionStrings.PensionValueButtonFundsInvested;

        public string PensionValueButtonFundsInvestedDetail => PensionStrings.PensionValueButtonFundsInvestedDetail;

        public string PensionValueButtonTransfer => PensionStrings.PensionValueButtonTransfer;

        public string PensionValueButtonTransferDetail => PensionStrings.PensionValueButtonTransferDetail;

        /// <summary>
        /// The documents and more-from-your-pension buttons drop the PensionValue prefix but keep
        /// the same title and detail pairing.
        /// </summary>
        public string ViewPensionDocumentsButton => PensionStrings.ViewPensionDocumentsButton;

        public string ViewPensionDocumentsButtonDetail => PensionStrings.ViewPensionDocumentsButtonDetail;
        
        public string MoreFromYourPensionButton => PensionStrings.MoreFromYourPensionButton;

        public string MoreFromYourPensionButtonDetail => PensionStrings.MoreFromYourPensionButtonDetail;

        public string PensionValueButtonHelp => PensionStrings.PensionValueButtonHelp;

        public string PensionValueButtonHelpDetail => PensionStrings.PensionValueButtonHelpDetail;

        /// <summary>
        /// The help button has a third text, returned as stored with no values filled in here.
        /// </summary>
        public string PensionValueButtonHelpAdditionalInfoFormat => PensionStrings.PensionValueButtonHelpAdditionalInfoFormat;

        public string PensionValueSectionAdditionalVoluntaryContributionFormat => PensionStrings.PensionValueSectionAdditionalVoluntaryContributionFormat;

        public string PensionValueSectionDirectDebit => PensionStrings.PensionValueSectionDirectDebit;

        public string PensionValueSectionEmployerAvc => PensionStrings.PensionValueSectionEmployerAvc;

        public string PensionValueSectionEmployerAvcLink => PensionStrings.PensionValueSectionEmployerAvcLink;

        /// <summary>
        /// Three header texts close the class: two end in Format and are returned unfilled, and
        /// PensionValueHeader is a plain label.
        /// </summary>
        public string AccountValueHeaderFormat => PensionStrings.AccountValueHeaderFormat;

        public string PensionValueHeader => PensionStrings.PensionValueHeader;

        public string PensionDeterministicDetailsHeaderFormat => PensionStrings.PensionDeterministicDetailsHeaderFormat;
    }
}
