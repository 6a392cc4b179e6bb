/*
 * Supplies registration wording as get-only strings, covering the account, personal details,
 * policy lookup and terms members declared below. No validation rules live here. Error texts such
 * as RegistrationPasswordMismatchErrorMessage or EmailErrorMessage only give wording, and deciding
 * when to show them is up to the caller. Several members share names with IVerificationResources
 * and IMfaResources, which matters if one class implements more than one of these interfaces.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IRegistrationResources
    {
        string Account { get; }

        string ActivationCode { get; }

        string ActivationCodeHint { get; }

        string ActivationCodeInfo { get; }

        /// <summary>
        /// IVerificationResources declares AuthenticationGenericErrorMessage,
        /// LoggingInProgressMessage and NoNetworkErrorMessage with the same names and types. One
        /// public property on a class implementing both interfaces serves both.
        /// </summary>
        string AuthenticationGenericErrorMessage { get; }

        string ConfirmPasswordPlaceholder { get; }

        string CreateAccount { get; }

        string EmailPlaceholder { get; }

        string EnterActivationCode { get; }

        string FirstName { get; }

        string FirstNamePlaceholder { get; }

        string GettingCustomerDetailsProgressMessage { get; }

        string LastName { get; }

        string LastNamePlaceholder { get; }

        string LoggingInProgressMessage { get; }

        string Login { get; }

        string NoActivationCode { get; }

        string NoNetworkErrorMessage { get; }

        string EnterPassword { get; }

        string RegisteringUser { get; }

        string Registration { get; }

        string Register { get; }

        string RegistrationAccountExistsErrorMessage { get; }

        string RegistrationGdpr { get; }

        string RegistrationGoToLoginPopupButton { get; }

        string RegistrationIntro { get; }

        string RegistrationPasswordMismatchErrorMessage { get; }

        string RegistrationUsernameErrorMessage { get; }

        string StartHelpJourney { get; }

        string WelcomeMessage { get; }

        string SetupYourAccount { get; }

        string SetupYourAccountDescription { get; }

        string CreateUsername { get; }

        string CreateUsernameDescription { get; }

        string EnterYourEmailAddress { get; }

        string ConfirmYourEmailAddress { get; }

        string ConfirmUsername { get; }

        string CreateSecurePassword { get; }

        /// <summary>
        /// Nothing here declares how many placeholders TermsAndConditionsFormat holds or which of
        /// TermsOfUse, PrivacyPolicy or PrivacyNotice go into it. The caller and the implementation
        /// must agree on that.
        /// </summary>
        string TermsAndConditionsFormat { get; }

        string TermsAndConditionsWorkplace { get; }

        string TermsOfUse { get; }

        string PrivacyPolicy { get; }

        string PrivacyNotice { get; }

        /// <summary>
        /// This member shares its name with IMfaResources.Continue, so a class implementing both
        /// returns the same text for each unless one is implemented explicitly.
        /// </summary>
        string Continue { get; }

        string EmailErrorMessage { get; }

        string ConfirmEmailErrorMessage { get; }

        string AboutYou { get; }

        string AboutYouDescription { get; }

        string BirthDate { get; }

        string BirthDateDescription { get; }

        string BirthDatePlaceholder { get; }

        string Postcode { get; }

        string PostcodeDescription { get; }

        string PostcodePlaceholder { get; }

        string PolicyNumber { get; }

        string PolicyNumberErrorMessage { get; }

        string WhatIsPolicyNumber { get; }

        string EnterYourPolicyNumber { get; }

        string FinallyLetsFindYourPolicy { get; }

        string FinallyLetsFindYourPolicyDescription { get; }

        string FindOutMoreHere { get; }

        string OptInMessage { get; }
    }
}
