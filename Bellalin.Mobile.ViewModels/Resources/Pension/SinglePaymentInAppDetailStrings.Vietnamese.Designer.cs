namespace Bellalin.Mobile.ViewModels.Resources.Pension {
    /// <summary>
    ///   Một lớp ràng buộc chuỗi được cấp phát mạnh mẽ, được thiết kế để tra cứu bản địa hóa các chuỗi, v.v.
    /// </summary>
    // Lớp này được tạo bằng Công cụ class StronglyTypedResourceBuilder
    // thông qua một công cụ chẳng hạn như ResGen hoặc Visual Studio.
    // Để thêm hoặc bớt một thành viên, hãy chỉnh sửa tệp .ResX, sau đó chạy lại ResGen
    // với tùy chọn /str của dòng lệnh hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SinglePaymentInAppDetailStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SinglePaymentInAppDetailStrings() {
        }
        
        /// <summary>
        ///   Trả về thể hiện ResourceManager được lưu trong bộ nhớ đệm bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bellalin.Mobile.ViewModels.Resources.Pension.SinglePaymentInAppDetailStrings", typeof(SinglePaymentInAppDetailStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của chuỗi luồng hiện tại cho 
        ///   tất cả các lệnh tra cứu tài nguyên rằng Token ràng buộc chuỗi được cấp phát mạnh mẽ này đang sử dụng.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string WhyLinkText {
            get {
                return ResourceManager.GetString("WhyLinkText", resourceCulture);
            }
        }
        
        internal static string CallUsBody {
            get {
                return ResourceManager.GetString("CallUsBody", resourceCulture);
            }
        }
        
        internal static string CallUsTablet {
            get {
                return ResourceManager.GetString("CallUsTablet", resourceCulture);
            }
        }
        
        internal static string PrePaymentDescriptionToolTipTitle {
            get {
                return ResourceManager.GetString("PrePaymentDescriptionToolTipTitle", resourceCulture);
            }
        }
        
        internal static string PrePaymentToolTipDescription {
            get {
                return ResourceManager.GetString("PrePaymentToolTipDescription", resourceCulture);
            }
        }
        
        internal static string SelectHere {
            get {
                return ResourceManager.GetString("SelectHere", resourceCulture);
            }
        }
        
        internal static string EmploymentStatusHeader {
            get {
                return ResourceManager.GetString("EmploymentStatusHeader", resourceCulture);
            }
        }
        
        internal static string EmploymentStatusToolTipTitle {
            get {
                return ResourceManager.GetString("EmploymentStatusToolTipTitle", resourceCulture);
            }
        }
        
        internal static string EmploymentStatusToolTipDescriptions {
            get {
                return ResourceManager.GetString("EmploymentStatusToolTipDescriptions", resourceCulture);
            }
        }
        
        internal static string OptionEmployed {
            get {
                return ResourceManager.GetString("OptionEmployed", resourceCulture);
            }
        }
        
        internal static string OptionSelfEmployed {
            get {
                return ResourceManager.GetString("OptionSelfEmployed", resourceCulture);
            }
        }
        
        internal static string OptionUnEmployed {
            get {
                return ResourceManager.GetString("OptionUnEmployed", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusHeader {
            get {
                return ResourceManager.GetString("ResidentialStatusHeader", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusToolTipTitle {
            get {
                return ResourceManager.GetString("ResidentialStatusToolTipTitle", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusToolTipDescription {
            get {
                return ResourceManager.GetString("ResidentialStatusToolTipDescription", resourceCulture);
            }
        }
        
        internal static string OptionPermanentUkResident {
            get {
                return ResourceManager.GetString("OptionPermanentUkResident", resourceCulture);
            }
        }
        
        internal static string OptionCrownServant {
            get {
                return ResourceManager.GetString("OptionCrownServant", resourceCulture);
            }
        }
        
        internal static string OptionNotUkResident {
            get {
                return ResourceManager.GetString("OptionNotUkResident", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusAlertTitle {
            get {
                return ResourceManager.GetString("ResidentialStatusAlertTitle", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusAlertMessage {
            get {
                return ResourceManager.GetString("ResidentialStatusAlertMessage", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusAlertMessageTablet {
            get {
                return ResourceManager.GetString("ResidentialStatusAlertMessageTablet", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusErrorMessage {
            get {
                return ResourceManager.GetString("ResidentialStatusErrorMessage", resourceCulture);
            }
        }
        
        internal static string ResidentialStatusErrorMessageTablet {
            get {
                return ResourceManager.GetString("ResidentialStatusErrorMessageTablet", resourceCulture);
            }
        }
        
        internal static string FundSourceHeader {
            get {
                return ResourceManager.GetString("FundSourceHeader", resourceCulture);
            }
        }
        
        internal static string FundSourceToolTipTitle {
            get {
                return ResourceManager.GetString("FundSourceToolTipTitle", resourceCulture);
            }
        }
        
        internal static string FundSourceToolTipDescription {
            get {
                return ResourceManager.GetString("FundSourceToolTipDescription", resourceCulture);
            }
        }
        
        internal static string OptionInheritance {
            get {
                return ResourceManager.GetString("OptionInheritance", resourceCulture);
            }
        }
        
        internal static string OptionSalary {
            get {
                return ResourceManager.GetString("OptionSalary", resourceCulture);
            }
        }
        
        internal static string OptionGift {
            get {
                return ResourceManager.GetString("OptionGift", resourceCulture);
            }
        }
        
        internal static string OptionDivorceSettlement {
            get {
                return ResourceManager.GetString("OptionDivorceSettlement", resourceCulture);
            }
        }
        
        internal static string OptionGamblingWin {
            get {
                return ResourceManager.GetString("OptionGamblingWin", resourceCulture);
            }
        }
        
        internal static string OptionHouseSale {
            get {
                return ResourceManager.GetString("OptionHouseSale", resourceCulture);
            }
        }
        
        internal static string OptionCompanyOrShareProfit {
            get {
                return ResourceManager.GetString("OptionCompanyOrShareProfit", resourceCulture);
            }
        }
        
        internal static string OptionRedundancy {
            get {
                return ResourceManager.GetString("OptionRedundancy", resourceCulture);
            }
        }
        
        internal static string OptionRetirementFund {
            get {
                return ResourceManager.GetString("OptionRetirementFund", resourceCulture);
            }
        }
        
        internal static string OptionOther {
            get {
                return ResourceManager.GetString("OptionOther", resourceCulture);
            }
        }
        
        internal static string FundSourceOtherHeader {
            get {
                return ResourceManager.GetString("FundSourceOtherHeader", resourceCulture);
            }
        }
        
        internal static string FundSourceOtherHint {
            get {
                return ResourceManager.GetString("FundSourceOtherHint", resourceCulture);
            }
        }
        
        internal static string HowMuchAreYouSendingUsHeader {
            get {
                return ResourceManager.GetString("HowMuchAreYouSendingUsHeader", resourceCulture);
            }
        }
        
        internal static string UnemployedPaymentAdditionalCopy {
            get {
                return ResourceManager.GetString("UnemployedPaymentAdditionalCopy", resourceCulture);
            }
        }
        
        internal static string UnemployedPaymentAdditionalCopyTablet {
            get {
                return ResourceManager.GetString("UnemployedPaymentAdditionalCopyTablet", resourceCulture);
            }
        }
        
        internal static string CurrencySignPrefixGbp {
            get {
                return ResourceManager.GetString("CurrencySignPrefixGbp", resourceCulture);
            }
        }
        
        internal static string CurrencyFieldHint {
            get {
                return ResourceManager.GetString("CurrencyFieldHint", resourceCulture);
            }
        }
        
        internal static string CurrencyFieldValidationFailedMessage {
            get {
                return ResourceManager.GetString("CurrencyFieldValidationFailedMessage", resourceCulture);
            }
        }
        
        internal static string UnemployedPaymentValidationFailedMessage {
            get {
                return ResourceManager.GetString("UnemployedPaymentValidationFailedMessage", resourceCulture);
            }
        }
        
        internal static string FraudLimitExceededAdditionalCopy {
            get {
                return ResourceManager.GetString("FraudLimitExceededAdditionalCopy", resourceCulture);
            }
        }
        
        internal static string CurrentOccupationHeader {
            get {
                return ResourceManager.GetString("CurrentOccupationHeader", resourceCulture);
            }
        }
        
        internal static string CurrentOccupationHint {
            get {
                return ResourceManager.GetString("CurrentOccupationHint", resourceCulture);
            }
        }
        
        internal static string OccupationValidationFailedMessage {
            get {
                return ResourceManager.GetString("OccupationValidationFailedMessage", resourceCulture);
            }
        }
        
        internal static string CurrentSalaryHeader {
            get {
                return ResourceManager.GetString("CurrentSalaryHeader", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string NeedHelp {
            get {
                return ResourceManager.GetString("NeedHelp", resourceCulture);
            }
        }
        
        internal static string TaxReliefDescriptionFormat {
            get {
                return ResourceManager.GetString("TaxReliefDescriptionFormat", resourceCulture);
            }
        }
        
        internal static string LearnMore {
            get {
                return ResourceManager.GetString("LearnMore", resourceCulture);
            }
        }
        
        internal static string CallUsLinkText {
            get {
                return ResourceManager.GetString("CallUsLinkText", resourceCulture);
            }
        }
        
        internal static string SourceOfFundsInformationTitle {
            get {
                return ResourceManager.GetString("SourceOfFundsInformationTitle", resourceCulture);
            }
        }
        
        internal static string SourceOfFundsInformation {
            get {
                return ResourceManager.GetString("SourceOfFundsInformation", resourceCulture);
            }
        }
        
        internal static string NewTitle {
            get {
                return ResourceManager.GetString("NewTitle", resourceCulture);
            }
        }
        
        internal static string NewDescription {
            get {
                return ResourceManager.GetString("NewDescription", resourceCulture);
            }
        }
        
        internal static string NewDescriptionLinkText {
            get {
                return ResourceManager.GetString("NewDescriptionLinkText", resourceCulture);
            }
        }
        
        internal static string AboutYouHeader {
            get {
                return ResourceManager.GetString("AboutYouHeader", resourceCulture);
            }
        }
        
        internal static string NewResidentialStatusHeader {
            get {
                return ResourceManager.GetString("NewResidentialStatusHeader", resourceCulture);
            }
        }
        
        internal static string AboutThePaymentHeader {
            get {
                return ResourceManager.GetString("AboutThePaymentHeader", resourceCulture);
            }
        }
        
        internal static string PaymentAmountHeader {
            get {
                return ResourceManager.GetString("PaymentAmountHeader", resourceCulture);
            }
        }
        
        internal static string NewUnemployedPaymentAdditionalCopyWithNumberFormat {
            get {
                return ResourceManager.GetString("NewUnemployedPaymentAdditionalCopyWithNumberFormat", resourceCulture);
            }
        }
        
        internal static string NewUnemployedPaymentAdditionalCopyWithoutNumberFormat {
            get {
                return ResourceManager.GetString("NewUnemployedPaymentAdditionalCopyWithoutNumberFormat", resourceCulture);
            }
        }
        
        internal static string NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText {
            get {
                return ResourceManager.GetString("NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText", resourceCulture);
            }
        }
        
        internal static string NewUnemployedPaymentValidationFailedMessageFormat {
            get {
                return ResourceManager.GetString("NewUnemployedPaymentValidationFailedMessageFormat", resourceCulture);
            }
        }
        
        internal static string NewTaxReliefDescriptionFormat {
            get {
                return ResourceManager.GetString("NewTaxReliefDescriptionFormat", resourceCulture);
            }
        }
        
        internal static string NewTaxReliefDescriptionLinkText {
            get {
                return ResourceManager.GetString("NewTaxReliefDescriptionLinkText", resourceCulture);
            }
        }
        
        internal static string PaymentMethodHeader {
            get {
                return ResourceManager.GetString("PaymentMethodHeader", resourceCulture);
            }
        }
        
        internal static string PaymentMethodDebitCard {
            get {
                return ResourceManager.GetString("PaymentMethodDebitCard", resourceCulture);
            }
        }
        
        internal static string PaymentMethodDebitCardChipText {
            get {
                return ResourceManager.GetString("PaymentMethodDebitCardChipText", resourceCulture);
            }
        }
        
        internal static string PaymentMethodBacs {
            get {
                return ResourceManager.GetString("PaymentMethodBacs", resourceCulture);
            }
        }
        
        internal static string BankAccountTypeHeader {
            get {
                return ResourceManager.GetString("BankAccountTypeHeader", resourceCulture);
            }
        }
        
        internal static string BankAccountTypePersonal {
            get {
                return ResourceManager.GetString("BankAccountTypePersonal", resourceCulture);
            }
        }
        
        internal static string BankAccountTypeBusiness {
            get {
                return ResourceManager.GetString("BankAccountTypeBusiness", resourceCulture);
            }
        }
        
        internal static string BankAccountTypeBusinessError {
            get {
                return ResourceManager.GetString("BankAccountTypeBusinessError", resourceCulture);
            }
        }
        
        internal static string BankAccountTypeBusinessErrorLinkText {
            get {
                return ResourceManager.GetString("BankAccountTypeBusinessErrorLinkText", resourceCulture);
            }
        }
        
        internal static string MoreAboutYouHeader {
            get {
                return ResourceManager.GetString("MoreAboutYouHeader", resourceCulture);
            }
        }

        internal static string NewFraudLimitExceededAdditionalCopyFormat {
            get {
                return ResourceManager.GetString("NewFraudLimitExceededAdditionalCopyFormat", resourceCulture);
            }
        }
        
        internal static string NewCurrentSalaryHeader {
            get {
                return ResourceManager.GetString("NewCurrentSalaryHeader", resourceCulture);
            }
        }
        
        internal static string AntiFinancialCrimeChecksToolTipTitle {
            get {
                return ResourceManager.GetString("AntiFinancialCrimeChecksToolTipTitle", resourceCulture);
            }
        }
        
        internal static string AntiFinancialCrimeChecksToolTipDescription {
            get {
                return ResourceManager.GetString("AntiFinancialCrimeChecksToolTipDescription", resourceCulture);
            }
        }
        
        internal static string NewResidentialStatusToolTipDescription {
            get {
                return ResourceManager.GetString("NewResidentialStatusToolTipDescription", resourceCulture);
            }
        }

        internal static string NewEmploymentStatusToolTipDescription {
            get {
                return ResourceManager.GetString("NewEmploymentStatusToolTipDescription", resourceCulture);
            }
        }

        internal static string NewFundSourceToolTipDescription {
            get {
                return ResourceManager.GetString("NewFundSourceToolTipDescription", resourceCulture);
            }
        }
        
        internal static string NewTaxReliefToolTipTitle {
            get {
                return ResourceManager.GetString("NewTaxReliefToolTipTitle", resourceCulture);
            }
        }
        
        internal static string NewTaxReliefToolTipDescription {
            get {
                return ResourceManager.GetString("NewTaxReliefToolTipDescription", resourceCulture);
            }
        }
        
        internal static string NewTaxReliefToolTipDescriptionLinkText {
            get {
                return ResourceManager.GetString("NewTaxReliefToolTipDescriptionLinkText", resourceCulture);
            }
        }
        
        internal static string NewResidentialStatusErrorMessageWithNumberFormat {
            get {
                return ResourceManager.GetString("NewResidentialStatusErrorMessageWithNumberFormat", resourceCulture);
            }
        }
        
        internal static string NewResidentialStatusErrorWithoutNumber {
            get {
                return ResourceManager.GetString("NewResidentialStatusErrorWithoutNumber", resourceCulture);
            }
        }
        
        internal static string NewResidentialStatusErrorWithoutNumberLinkText {
            get {
                return ResourceManager.GetString("NewResidentialStatusErrorWithoutNumberLinkText", resourceCulture);
            }
        }
        
        internal static string NewFundSourceOtherHeader {
            get {
                return ResourceManager.GetString("NewFundSourceOtherHeader", resourceCulture);
            }
        }
        
        internal static string NewFundSourceOtherHint {
            get {
                return ResourceManager.GetString("NewFundSourceOtherHint", resourceCulture);
            }
        }
        
        internal static string NewCurrencyFieldValidationFailedMessageFormat {
            get {
                return ResourceManager.GetString("NewCurrencyFieldValidationFailedMessageFormat", resourceCulture);
            }
        }
        
        internal static string ErrorBlankFieldMessage {
            get {
                return ResourceManager.GetString("ErrorBlankFieldMessage", resourceCulture);
            }
        }
    }
}
