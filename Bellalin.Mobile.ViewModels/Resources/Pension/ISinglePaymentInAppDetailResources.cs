/*
 * Declares the read-only text for a single-payment details form, grouped by question: employment
 * status, residential status, source of funds, payment amount, occupation and salary. Each
 * question has a header, tooltip title and body, option labels and validation messages. A second
 * block, from SourceOfFundsInformation down, repeats many of the same questions under New-prefixed
 * names and adds payment method and bank account type. Every member is get-only, so consumers only
 * read text, and any implementer must supply both blocks.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentInAppDetailResources
    {
        string PageTitle { get; }
        string Title { get; }
        string Description { get; }
        string WhyLinkText { get; }
        string PrePaymentDescriptionToolTipTitle { get; }
        string PrePaymentToolTipDescription { get; }
        string CallUsBody { get; }
        string CallUsTablet { get; }
        string CallUsLinkText { get; }
        string SelectHere { get; }

        /// <summary>
        /// A header and a tooltip title and body come first, then three option labels for this
        /// question.
        /// </summary>
        string EmploymentStatusHeader { get; }
        string EmploymentStatusToolTipTitle { get; }
        string EmploymentStatusToolTipDescriptions { get; }

        string OptionEmployed { get; }
        string OptionSelfEmployed { get; }
        string OptionUnEmployed { get; }

        string ResidentialStatusHeader { get; }
        string ResidentialStatusToolTipTitle { get; }
        string ResidentialStatusToolTipDescription { get; }

        string OptionPermanentUkResident { get; }
        string OptionCrownServant { get; }
        string OptionNotUkResident { get; }

        /// <summary>
        /// Alert and error text each come as a plain and a Tablet variant. The interface returns
        /// both and leaves the choice of which to show to the caller.
        /// </summary>
        string ResidentialStatusAlertTitle { get; }
        string ResidentialStatusAlertMessage { get; }
        string ResidentialStatusAlertMessageTablet { get; }
        string ResidentialStatusErrorMessage { get; }
        string ResidentialStatusErrorMessageTablet { get; }

        string FundSourceHeader { get; }

        string FundSourceToolTipTitle { get; }
        string FundSourceToolTipDescription { get; }

        /// <summary>
        /// Ten source-of-funds option labels, ending with OptionOther, which the FundSourceOther
        /// header and hint members below pair with by name.
        /// </summary>
        string OptionInheritance { get; }
        string OptionSalary { get; }
        string OptionGift { get; }
        string OptionDivorceSettlement { get; }
        string OptionGamblingWin { get; }
        string OptionHouseSale { get; }
        string OptionCompanyOrShareProfit { get; }
        string OptionRedundancy { get; }
        string OptionRetirementFund { get; }
        string OptionOther { get; }

        string FundSourceOtherHeader { get; }
        string FundSourceOtherHint { get; }
        string HowMuchAreYouSendingUsHeader { get; }

        /// <summary>
        /// The unemployed copy also comes in plain and Tablet forms. The currency prefix and hint
        /// that follow are separate members, so a change to one does not touch the other.
        /// </summary>
        string UnemployedPaymentAdditionalCopy { get; }
        string UnemployedPaymentAdditionalCopyTablet { get; }
        string CurrencySignPrefixGbp { get; }
        string CurrencyFieldHint { get; }

        string CurrencyFieldValidationFailedMessage { get; }

        string UnemployedPaymentValidationFailedMessage { get; }

        string FraudLimitExceededAdditionalCopy { get; }

        string CurrentOccupationHeader { get; }
        string CurrentOccupationHint { get; }
        string OccupationValidationFailedMessage { get; }
        string CurrentSalaryHeader { get; }

        string Next { get; }
        string NeedsHelp { get; }

        /// <summary>
        /// Members ending in Format are plain strings. Nothing in the type ties their placeholders
        /// to the arguments a consumer passes, so a text change and its caller must be kept in
        /// step.
        /// </summary>
        string TaxReliefDescriptionFormat { get; }
        string LearnMore { get; }

        // New Strings
        string SourceOfFundsInformationTitle { get; }
        /// <summary>
        /// From here on there are New-prefixed counterparts of earlier members, such as NewTitle
        /// beside Title. Both remain members of the interface, so removing either breaks every
        /// implementer.
        /// </summary>
        string SourceOfFundsInformation { get; }
        string NewTitle { get; }
        string NewDescription { get; }
        string NewDescriptionLinkText { get; }
        string AboutYouHeader { get; }
        string NewResidentialStatusHeader { get; }
        string AboutThePaymentHeader { get; }
        string PaymentAmountHeader { get; }
        /// <summary>
        /// The unemployed copy comes in with-number and without-number forms, the latter with its
        /// own link text member. The residential status errors further down are paired the same
        /// way.
        /// </summary>
        string NewUnemployedPaymentAdditionalCopyWithNumberFormat { get; }
        string NewUnemployedPaymentAdditionalCopyWithoutNumberFormat { get; }
        string NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText { get; }
        string NewUnemployedPaymentValidationFailedMessageFormat { get; }
        string NewTaxReliefDescriptionFormat { get; }
        string NewTaxReliefDescriptionLinkText { get; }
        /// <summary>
        /// Payment method offers debit card, with chip text, and Bacs. Bank account type offers
        /// personal and business, and only business has error text and link text.
        /// </summary>
        string PaymentMethodHeader { get; }
        string PaymentMethodDebitCard { get; }
        string PaymentMethodDebitCardChipText { get; }
        string PaymentMethodBacs { get; }
        string BankAccountTypeHeader { get; }
        string BankAccountTypePersonal { get; }
        string BankAccountTypeBusiness { get; }
        string BankAccountTypeBusinessError { get; }
        string BankAccountTypeBusinessErrorLinkText { get; }
        string MoreAboutYouHeader { get; }
        string NewFraudLimitExceededAdditionalCopyFormat { get; }
        string NewCurrentSalaryHeader { get; }
        string AntiFinancialCrimeChecksToolTipTitle { get; }
        string AntiFinancialCrimeChecksToolTipDescription { get; }
        string NewResidentialStatusToolTipDescription { get; }
        string NewEmploymentStatusToolTipDescription { get; }
        string NewFundSourceToolTipDescription { get; }
        string NewTaxReliefToolTipTitle { get; }
        string NewTaxReliefToolTipDescription { get; }
        string NewTaxReliefToolTipDescriptionLinkText { get; }
        string NewResidentialStatusErrorWithoutNumber { get; }
        string NewResidentialStatusErrorWithoutNumberLinkText { get; }
        string NewResidentialStatusErrorWithNumberFormat { get; }
        string NewFundSourceOtherHeader { get; }
        string NewFundSourceOtherHint { get; }
        string NewCurrencyFieldValidationFailedMessageFormat { get; }
        string ErrorBlankFieldMessage { get; }
    }
}
