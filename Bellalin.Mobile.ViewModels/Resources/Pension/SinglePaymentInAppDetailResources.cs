/*
 * Supplies the text for the single in-app payment detail form through
 * ISinglePaymentInAppDetailResources, so callers can take the interface instead of the static
 * string classes. Each property is an expression-bodied getter that reads a static member again on
 * every access, and nothing here is cached, combined or formatted. Most values come from
 * SinglePaymentInAppDetailStrings. PageTitle comes from SinglePaymentInAppCommonStrings instead.
 * Phone and tablet copies, and older and New-prefixed copies, are exposed side by side, and this
 * class never chooses between them.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class SinglePaymentInAppDetailResources : ISinglePaymentInAppDetailResources
    {
        /// <summary>
        /// Reads SinglePaymentInAppCommonStrings, not SinglePaymentInAppDetailStrings, so this text
        /// has to be edited in the common strings class.
        /// </summary>
        public string PageTitle => SinglePaymentInAppCommonStrings.PageTitle;
        public string Title => SinglePaymentInAppDetailStrings.Title;
        public string Description => SinglePaymentInAppDetailStrings.Description;
        public string WhyLinkText => SinglePaymentInAppDetailStrings.WhyLinkText;
        public string PrePaymentDescriptionToolTipTitle => SinglePaymentInAppDetailStrings.PrePaymentDescriptionToolTipTitle;
        public string PrePaymentToolTipDescription => SinglePaymentInAppDetailStrings.PrePaymentToolTipDescription;
        /// <summary>
        /// CallUsBody and CallUsTablet are separate members returned unchanged. Nothing here checks
        /// the device, so the caller must pick the copy it shows.
        /// </summary>
        public string CallUsBody => SinglePaymentInAppDetailStrings.CallUsBody;
        public string CallUsTablet => SinglePaymentInAppDetailStrings.CallUsTablet;
        /// <summary>
        /// Link text is kept apart from the body text it belongs with, and this class does not join
        /// the two.
        /// </summary>
        public string CallUsLinkText => SinglePaymentInAppDetailStrings.CallUsLinkText;
        public string SelectHere => SinglePaymentInAppDetailStrings.SelectHere;
        public string EmploymentStatusHeader => SinglePaymentInAppDetailStrings.EmploymentStatusHeader;
        public string EmploymentStatusToolTipTitle => SinglePaymentInAppDetailStrings.EmploymentStatusToolTipTitle;
        public string EmploymentStatusToolTipDescriptions => SinglePaymentInAppDetailStrings.EmploymentStatusToolTipDescriptions;
        /// <summary>
        /// The three employment option labels are plain strings. No enum value, key or order is
        /// attached to them here, so renaming one changes only the text shown.
        /// </summary>
        public string OptionEmployed => SinglePaymentInAppDetailStrings.OptionEmployed;
        public string OptionSelfEmployed => SinglePaymentInAppDetailStrings.OptionSelfEmployed;
        public string OptionUnEmployed => SinglePaymentInAppDetailStrings.OptionUnEmployed;
        public string ResidentialStatusHeader => SinglePaymentInAppDetailStrings.ResidentialStatusHeader;
        public string ResidentialStatusToolTipTitle => SinglePaymentInAppDetailStrings.ResidentialStatusToolTipTitle;
        public string ResidentialStatusToolTipDescription => SinglePaymentInAppDetailStrings.ResidentialStatusToolTipDescription;
        /// <summary>
        /// The residential status options follow the same pattern as the employment options:
        /// display labels only, with no value attached.
        /// </summary>
        public string OptionPermanentUkResident => SinglePaymentInAppDetailStrings.OptionPermanentUkResident;
        public string OptionCrownServant => SinglePaymentInAppDetailStrings.OptionCrownServant;
        public string OptionNotUkResident => SinglePaymentInAppDetailStrings.OptionNotUkResident;
        /// <summary>
        /// The alert title, alert message and error message are independent members. The message
        /// and error each have a tablet copy, and this class returns both copies without choosing.
        /// </summary>
        public string ResidentialStatusAlertTitle => SinglePaymentInAppDetailStrings.ResidentialStatusAlertTitle;
        public string ResidentialStatusAlertMessage => SinglePaymentInAppDetailStrings.ResidentialStatusAlertMessage;
        public string ResidentialStatusAlertMessageTablet => SinglePaymentInAppDetailStrings.ResidentialStatusAlertMessageTablet;
        public string ResidentialStatusErrorMessage => SinglePaymentInAppDetailStrings.ResidentialStatusErrorMessage;
        public string ResidentialStatusErrorMessageTablet => SinglePaymentInAppDetailStrings.ResidentialStatusErrorMessageTablet;
        public string FundSourceHeader => SinglePaymentInAppDetailStrings.FundSourceHeader;
        public string FundSourceToolTipTitle => SinglePaymentInAppDetailStrings.FundSourceToolTipTitle;
        public string FundSourceToolTipDescription => SinglePaymentInAppDetailStrings.FundSourceToolTipDescription;
        /// <summary>
        /// Ten fund source labels run from here to OptionOther. OptionOther is the one with a
        /// follow-up header and hint just below it.
        /// </summary>
        public string OptionInheritance => SinglePaymentInAppDetailStrings.OptionInheritance;
        public string OptionSalary => SinglePaymentInAppDetailStrings.OptionSalary;
        public string OptionGift => SinglePaymentInAppDetailStrings.OptionGift;
        public string OptionDivorceSettlement => SinglePaymentInAppDetailStrings.OptionDivorceSettlement;
        public string OptionGamblingWin => SinglePaymentInAppDetailStrings.OptionGamblingWin;
        public string OptionHouseSale => SinglePaymentInAppDetailStrings.OptionHouseSale;
        public string OptionCompanyOrShareProfit => SinglePaymentInAppDetailStrings.OptionCompanyOrShareProfit;
        public string OptionRedundancy => SinglePaymentInAppDetailStrings.OptionRedundancy;
        public string OptionRetirementFund => SinglePaymentInAppDetailStrings.OptionRetirementFund;
        public string OptionOther => SinglePaymentInAppDetailStrings.OptionOther;
        /// <summary>
        /// Header and hint text for the free-text entry that goes with OptionOther. This class does
        /// no validation of that entry.
        /// </summary>
        public string FundSourceOtherHeader => SinglePaymentInAppDetailStrings.FundSourceOtherHeader;
        public string FundSourceOtherHint => SinglePaymentInAppDetailStrings.FundSourceOtherHint;
        public string HowMuchAreYouSendingUsHeader => SinglePaymentInAppDetailStrings.HowMuchAreYouSendingUsHeader;
        /// <summary>
        /// A phone and tablet pair, returned unchanged like the other tablet copies.
        /// </summary>
        public string UnemployedPaymentAdditionalCopy => SinglePaymentInAppDetailStrings.UnemployedPaymentAdditionalCopy;
        public string UnemployedPaymentAdditionalCopyTablet => SinglePaymentInAppDetailStrings.UnemployedPaymentAdditionalCopyTablet;
        /// <summary>
        /// A currency sign held as text. This class formats no amounts and does no currency
        /// conversion.
        /// </summary>
        public string CurrencySignPrefixGbp => SinglePaymentInAppDetailStrings.CurrencySignPrefixGbp;
        public string CurrencyFieldHint => SinglePaymentInAppDetailStrings.CurrencyFieldHint;
        /// <summary>
        /// These validation messages are only text. No value is checked here, and no limit or rule
        /// is defined.
        /// </summary>
        public string CurrencyFieldValidationFailedMessage => SinglePaymentInAppDetailStrings.CurrencyFieldValidationFailedMessage;
        public string UnemployedPaymentValidationFailedMessage => SinglePaymentInAppDetailStrings.UnemployedPaymentValidationFailedMessage;
        public string FraudLimitExceededAdditionalCopy => SinglePaymentInAppDetailStrings.FraudLimitExceededAdditionalCopy;
        public string CurrentOccupationHeader => SinglePaymentInAppDetailStrings.CurrentOccupationHeader;
        public string CurrentOccupationHint => SinglePaymentInAppDetailStrings.CurrentOccupationHint;
        /// <summary>
        /// Message text only. The rule that decides when an occupation fails validation is not in
        /// this class.
        /// </summary>
        public string OccupationValidationFailedMessage => SinglePaymentInAppDetailStrings.OccupationValidationFailedMessage;
        public string CurrentSalaryHeader => SinglePaymentInAppDetailStrings.CurrentSalaryHeader;
        public string Next => SinglePaymentInAppDetailStrings.Next;
        /// <summary>
        /// The property is NeedsHelp, but it reads the member NeedHelp, so searches by name must
        /// follow the right-hand side.
        /// </summary>
        public string NeedsHelp => SinglePaymentInAppDetailStrings.NeedHelp;

        /// <summary>
        /// Returned as a raw string. If it contains placeholders, the code that reads it must fill
        /// them, because this getter does not.
        /// </summary>
        public string TaxReliefDescriptionFormat => SinglePaymentInAppDetailStrings.TaxReliefDescriptionFormat;

        public string LearnMore => SinglePaymentInAppDetailStrings.LearnMore;

        public string SourceOfFundsInformationTitle => SinglePaymentInAppDetailStrings.SourceOfFundsInformationTitle;

        public string SourceOfFundsInformation => SinglePaymentInAppDetailStrings.SourceOfFundsInformation;

        /// <summary>
        /// The New-prefixed members start here. They sit beside the older Title, Description and
        /// other members instead of replacing them, and both sets can still be read.
        /// </summary>
        public string NewTitle => SinglePaymentInAppDetailStrings.NewTitle;

        public string NewDescription => SinglePaymentInAppDetailStrings.NewDescription;

        public string NewDescriptionLinkText => SinglePaymentInAppDetailStrings.NewDescriptionLinkText;

        public string AboutYouHeader => SinglePaymentInAppDetailStrings.AboutYouHeader;

        public string NewResidentialStatusHeader => SinglePaymentInAppDetailStrings.NewResidentialStatusHeader;

        public string AboutThePaymentHeader => SinglePaymentInAppDetailStrings.AboutThePaymentHeader;

        public string PaymentAmountHeader => SinglePaymentInAppDetailStrings.PaymentAmountHeader;

        /// <summary>
        /// The with-number and without-number copies are separate members. Only the without-number
        /// copy has its own link text, at the next member.
        /// </summary>
        public string NewUnemployedPaymentAdditionalCopyWithNumberFormat => SinglePaymentInAppDetailStrings.NewUnemployedPaymentAdditionalCopyWithNumberFormat;

        public string NewUnemployedPaymentAdditionalCopyWithoutNumberFormat => SinglePaymentInAppDetailStrings.NewUnemployedPaymentAdditionalCopyWithoutNumberFormat;
        public string NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText => SinglePaymentInAppDetailStrings.NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText;

        /// <summary>
        /// A format string returned unformatted. Any value substitution is left to the reader.
        /// </summary>
        public string NewUnemployedPaymentValidationFailedMessageFormat => SinglePaymentInAppDetailStrings.NewUnemployedPaymentValidationFailedMessageFormat;

        /// <summary>
        /// The tax relief description has a link text member right after it. Joining the two is up
        /// to the caller.
        /// </summary>
        public string NewTaxReliefDescriptionFormat => SinglePaymentInAppDetailStrings.NewTaxReliefDescriptionFormat;

        public string NewTaxReliefDescriptionLinkText => SinglePaymentInAppDetailStrings.NewTaxReliefDescriptionLinkText;

        /// <summary>
        /// The payment method labels are the debit card, the chip text that goes with it, and BACS.
        /// They are display text only, and no method is selected or enabled here.
        /// </summary>
        public string PaymentMethodHeader => SinglePaymentInAppDetailStrings.PaymentMethodHeader;

        public string PaymentMethodDebitCard => SinglePaymentInAppDetailStrings.PaymentMethodDebitCard;

        public string PaymentMethodDebitCardChipText => SinglePaymentInAppDetailStrings.PaymentMethodDebitCardChipText;

        public string PaymentMethodBacs => SinglePaymentInAppDetailStrings.PaymentMethodBacs;

        /// <summary>
        /// The bank account type labels, with an error message and link text tied to the business
        /// option by name. This class never decides when that error applies.
        /// </summary>
        public string BankAccountTypeHeader => SinglePaymentInAppDetailStrings.BankAccountTypeHeader;

        public string BankAccountTypePersonal => SinglePaymentInAppDetailStrings.BankAccountTypePersonal;

        public string BankAccountTypeBusiness => SinglePaymentInAppDetailStrings.BankAccountTypeBusiness;

        public string BankAccountTypeBusinessError => SinglePaymentInAppDetailStrings.BankAccountTypeBusinessError;

        public string BankAccountTypeBusinessErrorLinkText => SinglePaymentInAppDetailStrings.BankAccountTypeBusinessErrorLinkText;

        public string MoreAboutYouHeader => SinglePaymentInAppDetailStrings.MoreAboutYouHeader;

        /// <summary>
        /// A format string, returned as stored with no values filled in.
        /// </summary>
        public string NewFraudLimitExceededAdditionalCopyFormat => SinglePaymentInAppDetailStrings.NewFraudLimitExceededAdditionalCopyFormat;

        public string NewCurrentSalaryHeader => SinglePaymentInAppDetailStrings.NewCurrentSalaryHeader;

        /// <summary>
        /// The anti-financial-crime tooltip title and description are a pair, read separately.
        /// </summary>
        public string AntiFinancialCrimeChecksToolTipTitle => SinglePaymentInAppDetailStrings.AntiFinancialCrimeChecksToolTipTitle;

        public string AntiFinancialCrimeChecksToolTipDescription => SinglePaymentInAppDetailStrings.AntiFinancialCrimeChecksToolTipDescription;

        /// <summary>
        /// The New tooltip descriptions sit alongside the older tooltip descriptions above, and
        /// both are still exposed.
        /// </summary>
        public string NewResidentialStatusToolTipDescription => SinglePaymentInAppDetailStrings.NewResidentialStatusToolTipDescription;

        public string NewEmploymentStatusToolTipDescription => SinglePaymentInAppDetailStrings.NewEmploymentStatusToolTipDescription;

        public string NewFundSourceToolTipDescription => SinglePaymentInAppDetailStrings.NewFundSourceToolTipDescription;

        public string NewTaxReliefToolTipTitle => SinglePaymentInAppDetailStrings.NewTaxReliefToolTipTitle;

        public string NewTaxReliefToolTipDescription => SinglePaymentInAppDetailStrings.NewTaxReliefToolTipDescription;

        public string NewTaxReliefToolTipDescriptionLinkText => SinglePaymentInAppDetailStrings.NewTaxReliefToolTipDescriptionLinkText;

        /// <summary>
        /// The without-number error comes with a link text member, like the other without-number
        /// copy above.
        /// </summary>
        public string NewResidentialStatusErrorWithoutNumber => SinglePaymentInAppDetailStrings.NewResidentialStatusErrorWithoutNumber;
        public string NewResidentialStatusErrorWithoutNumberLinkText => SinglePaymentInAppDetailStrings.NewResidentialStatusErrorWithoutNumberLinkText;

        /// <summary>
        /// The property name drops "Message", but it reads
        /// NewResidentialStatusErrorMessageWithNumberFormat, so the two names do not match.
        /// </summary>
        public string NewResidentialStatusErrorWithNumberFormat => SinglePaymentInAppDetailStrings.NewResidentialStatusErrorMessageWithNumberFormat;

        /// <summary>
        /// The New header and hint for the other-source entry. They sit alongside
        /// FundSourceOtherHeader and FundSourceOtherHint, which are still exposed.
        /// </summary>
        public string NewFundSourceOtherHeader => SinglePaymentInAppDetailStrings.NewFundSourceOtherHeader;

        public string NewFundSourceOtherHint => SinglePaymentInAppDetailStrings.NewFundSourceOtherHint;

        /// <summary>
        /// A format string returned unformatted, like the other Format members.
        /// </summary>
        public string NewCurrencyFieldValidationFailedMessageFormat => SinglePaymentInAppDetailStrings.NewCurrencyFieldValidationFailedMessageFormat;

        /// <summary>
        /// A single blank-field message with no field name in its member name. This class does not
        /// tie it to any one input.
        /// </summary>
        public string ErrorBlankFieldMessage => SinglePaymentInAppDetailStrings.ErrorBlankFieldMessage;

    }
}
