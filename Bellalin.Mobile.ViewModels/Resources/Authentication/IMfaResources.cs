/*
 * Supplies the wording for the Mfa view models as get-only string properties, so callers can read
 * each text but cannot set it through this interface. It holds no logic. Choosing between paired
 * members, filling any format text and putting help sections in order are all left to the code
 * that reads them. A concrete implementing class must supply every member, so adding or renaming
 * one here breaks each implementation until it is updated.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Because callers depend only on this interface, any class that returns fixed strings can
    /// stand in for the real resources, for example in a test.
    /// </summary>
    public interface IMfaResources
    {
        string CodeNotReceived { get; }

        string EnterNumberBody { get; }

        string EnterNumberHeader { get; }

        string EnterVerificationCodeBody { get; }

        string EnterVerificationCodeMaskedBody { get; }

        string EnterVerificationCodeUnknownNumberBody { get; }

        string EnterVerificationCodeHeader { get; }

        /// <summary>
        /// Minute and Minutes are separate members, as are Second and Seconds further down. Nothing
        /// here picks one for a given count, so the caller must make that choice each time it
        /// builds a time text.
        /// </summary>
        string Minute { get; }

        string Minutes { get; }

        string SetupLater { get; }

        string MobileNumber { get; }

        string NeedHelp { get; }

        string RequestCodeNow { get; }

        string RequestCodeShortly { get; }

        string Second { get; }

        string Seconds { get; }

        string Title { get; }

        string MfaSettingsTitle { get; }

        string MfaDeactivationTitle { get; }

        string MfaSettingsWhyMfa { get; }

        string VerificationCode { get; }

        string WhyMfaBody { get; }

        string WhyMfaHeader { get; }

        string WhatIsMfaBody { get; }

        string WhatIsMfaHeader { get; }

        string Next { get; }

        string Submit { get; }

        string Change { get; }

        string BackToSettings { get; }

        string OpenDashboard { get; }

        string ReturnToDashboard { get; }

        string Done { get; }

        string SuccessHeading { get; }

        string SuccessBody { get; }

        string DeactivationSuccessBody { get; }

        string UnknownErrorHeading { get; }

        string UnknownErrorBody { get; }

        string SubmittingCode { get; }

        // Activation Help
        string ActivationHelpHeadingOne { get; }

        /// <summary>
        /// The numbered heading and body members pair up only by name, and the interface keeps no
        /// list of them. A caller that shows them in sequence must name each member itself, and
        /// adding a fourth pair means changing that caller as well.
        /// </summary>
        string ActivationHelpBodyOne { get; }

        string ActivationHelpHeadingTwo { get; }

        string ActivationHelpBodyTwo { get; }

        string ActivationHelpHeadingThree { get; }

        string ActivationHelpBodyThree { get; }

        // Login Help
        string LoginHelpBodyOne { get; }

        /// <summary>
        /// The login help members are not declared in numbered order; LoginHelpHeadingOne comes
        /// last. Member order in an interface carries no meaning, so no behaviour depends on where
        /// each one sits.
        /// </summary>
        string LoginHelpBodyTwo { get; }

        string LoginHelpHeadingTwo { get; }

        string LoginHelpBodyThree { get; }

        string LoginHelpBodyFour { get; }

        string LoginHelpHeadingThree { get; }

        string LoginHelpBodyFive { get; }

        string LoginHelpPhoneNumber { get; }

        string LoginHelpHeadingFour { get; }

        string LoginHelpHeadingFive { get; }

        string LoginHelpHeadingOne { get; }

        string InvalidMfaCodeFormat { get; }

        string MfaCodeIncorrectOrExpired { get; }

        string MfaLoginTokenExpired { get; }

        string TechnicalIssue { get; }

        string RequestAndSubmitCode { get; }

        string RequestNewCodeMessage { get; }

        string ErrorMessageTitle { get; }

        string TooSoonSinceLastCodeMessage { get; }

        string VerificationCodeExpired { get; }

        string ForgottenDetailsTitle { get; }

        /// <summary>
        /// IRegistrationResources also declares a Continue string. A class that implements both
        /// interfaces satisfies both with one public property unless it implements one of them
        /// explicitly, so the two cannot differ by accident.
        /// </summary>
        string Continue { get; }

        string EnterValidMobileDetails { get; }

        string RanIntoProblemTitle { get; }

        string WaitAndRequestCodeMessage { get; }

        string UpdateSecuritySettingsMessage { get; }

        string TooSoonSinceLastCodeTryAgainMessage { get; }

        string TryAgainMessage { get; }

        string TrustedDeviceCheckBoxMessage { get; }

        string TrustDeviceAtLoginErrorMessage { get; }

        string HowItWorks { get; }

        string HowItWorksPopupBody { get; }

        string LoadingSettings { get; }

        string SettingsConnectionErrorHeading { get; }

        string SettingsConnectionErrorBody { get; }

        string SettingsConnectionErrorTryAgain { get; }

        string SettingsTechnicalErrorHeading { get; }

        string SettingsTechnicalErrorBody { get; }

        /// <summary>
        /// Nothing here fixes how many placeholders this text or TrustedDevicesListLastLoginFormat
        /// holds. Keeping a caller's arguments in step with the implementation's text is left to
        /// both sides.
        /// </summary>
        string SettingsChangeNumberFormat { get; }

        string ChangeNumberTitle { get; }

        string ChangeNumberDescription { get; }

        string ChangeNumberContact { get; }

        string ChangeNumberContactDays { get; }

        string ChangeNumberContactHours { get; }

        string DeactivationHeader { get; }

        string DeactivationBody { get; }

        string TrustThisDeviceButtonTitle { get; }

        string TrustThisDeviceHeading { get; }

        string TrustThisDeviceSubHeading { get; }

        string TrustedDevicesListErrorHeading { get; }

        string TrustedDevicesListErrorSubHeading { get; }

        string TrustedDevicesListRemoveButton { get; }

        string TrustedDevicesListCurrentDeviceLabel { get; }

        string TrustedDevicesListLastLoginFormat { get; }

        string RemoveTrustedDeviceConfirmationTitle { get; }

        string RemoveTrustedDeviceConfirmationBody { get; }

        string RemoveTrustedDeviceConfirmationWarning { get; }

        string DeactivationUnknownErrorHeading { get; }

        string DeactivationUnknownErrorBody { get; }

        string TokenExpiredTryAgain { get; }

        string TokenExpiredMessage { get; }

        string TokenExpiredAlertTile { get; }

        string ServerUnderMaintenanceErrorTitle { get; }

        string ServerUnderMaintenanceErrorBody { get; }
    }
}
