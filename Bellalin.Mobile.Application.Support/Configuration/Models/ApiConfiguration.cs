/*
 * Holds the API settings as plain properties: a general time-out and per-operation time-outs in
 * seconds, a retry count, exponential retry bounds in milliseconds, and one string per endpoint
 * path. The numeric properties have initializers, so an instance built with its constructor starts
 * with usable numbers. The paths have none and stay null until they are set.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The API's paths, relative to ServerConfiguration.BaseUrl, and its time-outs and retries.
    /// </summary>
    [DataContract]
    public class ApiConfiguration
    {
        /// <summary>
        /// In seconds: the default of 30 is 30000 milliseconds.
        /// </summary>
        [DataMember] public int DefaultTimeoutSeconds { get; set; } = 30;
        /// <summary>
        /// A count of retries, not a time; it starts at 3.
        /// </summary>
        [DataMember] public int DefaultRetryCount { get; set; } = 3;
        /// <summary>
        /// Each per-operation time-out starts at 30 like DefaultTimeoutSeconds but is a separate
        /// value, so changing the default in configuration leaves these at 30.
        /// </summary>
        [DataMember] public int AuthenticationTimeoutSeconds { get; set; } = 30;
        [DataMember] public int CustomerRetrievalTimeoutSeconds { get; set; } = 30;
        [DataMember] public int RegistrationTimeoutSeconds { get; set; } = 30;
        [DataMember] public int PaymentTimeoutSeconds { get; set; } = 30;
        [DataMember] public int GetFundsTimeoutSeconds { get; set; } = 30;
        [DataMember] public int GetPensionTimeoutSeconds { get; set; } = 30;
        [DataMember] public int ChangeRetirementAgeTimeoutSeconds { get; set; } = 30;
        [DataMember] public int SnapshotRetrievalTimeoutSeconds { get; set; } = 30;
        /// <summary>
        /// Unlike the time-outs, these two are in milliseconds; the cap of 16000 is 16 times the
        /// initial 1000, which is four doublings.
        /// </summary>
        [DataMember] public int ExponentialRetryInitialMilliseconds { get; set; } = 1000;
        /// <summary>
        /// 16000 milliseconds is 16 seconds, about half of the 30-second default time-out.
        /// </summary>
        [DataMember] public int ExponentialRetryMaxMilliseconds { get; set; } = 16000;

        /// <summary>
        /// Path properties have no initializer, so any path missing from the configuration is null
        /// rather than empty.
        /// </summary>
        [DataMember] public string AccountDeletionPath { get; set; }
        [DataMember] public string MarketingPreferencesPath { get; set; }
        [DataMember] public string MotorMtaQuotePath { get; set; }
        [DataMember] public string MtaQuoteAcceptancePath { get; set; }
        [DataMember] public string ContentRetrievalPath { get; set; }
        [DataMember] public string SecureContentRetrievalPath { get; set; }
        [DataMember] public string AddTrustedDevicePath { get; set; }
        [DataMember] public string GetTrustedDevicesPath { get; set; }
        [DataMember] public string RemoveTrustedDevicePath { get; set; }
        [DataMember] public string AddressLookupPath { get; set; }
        [DataMember] public string AsyncChatCreatePath { get; set; }
        [DataMember] public string ChangeAddressPath { get; set; }
        /// <summary>
        /// Reading and writing communication preferences use two separate properties, which may
        /// hold the same path or different ones.
        /// </summary>
        [DataMember] public string CommunicationPreferencesGetPath { get; set; }
        [DataMember] public string CommunicationPreferencesPutPath { get; set; }
        [DataMember] public string CreateGuestUserPath { get; set; }
        [DataMember] public string CustomerIdVerificationPath { get; set; }
        [DataMember] public string DataExchangePath { get; set; }
        [DataMember] public string FastTrackCodeValidationPath { get; set; }
        [DataMember] public string FastTrackRegistrationPath { get; set; }
        [DataMember] public string ForgottenPasswordPath { get; set; }
        [DataMember] public string ForgottenUsernamePath { get; set; }
        [DataMember] public string GetCustomerPath { get; set; }
        [DataMember] public string GetGroupAccountPath { get; set; }
        [DataMember] public string GetPolicyDocumentPath { get; set; }
        [DataMember] public string GetPolicyDocumentsPath { get; set; }
        [DataMember] public string GetPolicyPath { get; set; }
        [DataMember] public string GetProfileChangeEligibilityPath { get; set; }
        [DataMember] public string MessagesPath { get; set; }
        [DataMember] public string MyDriveActivationPath { get; set; }
        [DataMember] public string MyDriveCreationPath { get; set; }
        [DataMember] public string MyDriveDeactivationPath { get; set; }
        [DataMember] public string PaymentMethodsPath { get; set; }
        [DataMember] public string PensionBeneficiariesFormValuesPath { get; set; }
        [DataMember] public string PensionBeneficiariesPath { get; set; }
        [DataMember] public string PensionComponentsPath { get; set; }
        [DataMember] public string PensionFundsPath { get; set; }
        [DataMember] public string PensionNativeSinglePaymentPath { get; set; }
        /// <summary>
        /// None of the pension paths is built from PensionPath; each is its own property and is
        /// null unless configured.
        /// </summary>
        [DataMember] public string PensionPath { get; set; }
        [DataMember] public string PensionProjectionPath { get; set; }
        [DataMember] public string PensionRetirementCaveatsPath { get; set; }
        [DataMember] public string PensionRetirementChangeRetirementDatePath { get; set; }
        [DataMember] public string PensionSinglePaymentDescriptionsContentArea { get; set; }
        [DataMember] public string PensionSinglePaymentRequestPath { get; set; }
        [DataMember] public string PensionSinglePaymentValidateBankAccountDetailsPath { get; set; }
        [DataMember] public string PensionSinglePaymentValidationRulesPath { get; set; }
        [DataMember] public string PensionSnapshotReportPath { get; set; }
        [DataMember] public string PlatformAccountPath { get; set; }
        [DataMember] public string PolicySupportPath { get; set; }
        [DataMember] public string QuoteRetrievalPath { get; set; }
        [DataMember] public string RecordLoginPath { get; set; }
        [DataMember] public string SecurityAccountPath { get; set; }
        [DataMember] public string MfaPreferencePath { get; set; }
        [DataMember] public string MfaFactorPath { get; set; }
        [DataMember] public string MfaFactorVerificationPath { get; set; }
        [DataMember] public string SubscriptionPath { get; set; }
        [DataMember] public string UpdatePasswordPath { get; set; }
        [DataMember] public string UserRecommendationsPath { get; set; }
        [DataMember] public string UserRegistrationPath { get; set; }
        [DataMember] public string ValidateCustomerPath { get; set; }
        [DataMember] public string ValidateEmailPath { get; set; }
        [DataMember] public string ValidatePolicyPath { get; set; }
        [DataMember] public string VehicleLookupPath { get; set; }
    }
}
