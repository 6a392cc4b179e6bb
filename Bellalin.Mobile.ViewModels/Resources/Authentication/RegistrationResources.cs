/*
 * Exposes the registration screens' strings through IRegistrationResources, so view models can
 * depend on the interface instead of the static AuthenticationStringResources class. Each property
 * is expression-bodied and forwards to the same-named static member, apart from Continue, which
 * reads ContinueJourney. Nothing is stored, so each read returns the static member's current
 * value.
 */
using Bellalin.Mobile.ViewModels.Resources;

namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Has no fields and no constructor arguments, so any number of instances behave the same way.
    /// </summary>
    public class RegistrationResources : IRegistrationResources
    {
        /// <summary>
        /// The property getter runs on every access, so callers get whatever the static member
        /// returns at that moment, with no copy kept in this class.
        /// </summary>
        public string Account => AuthenticationStringResources.Account;
        public string ActivationCode => AuthenticationStringResources.ActivationCode;
        public string ActivationCodeHint => AuthenticationStringResources.ActivationCodeHint;
        public string ActivationCodeInfo => AuthenticationStringResources.ActivationCodeInfo;
        public string AuthenticationGenericErrorMessage => AuthenticationStringResources.AuthenticationGenericErrorMessage;
        public string ConfirmPasswordPlaceholder => AuthenticationStringResources.ConfirmPasswordPlaceholder;
        public string CreateAccount => AuthenticationStringResources.CreateAccount;
        public string EmailPlaceholder => AuthenticationStringResources.EmailPlaceholder;
        public string EnterActivationCode => AuthenticationStringResources.EnterActivationCode;
        public string FirstName => AuthenticationStringResources.FirstName;
        public string FirstNamePlaceholder => AuthenticationStringResources.FirstNamePlaceholder;
        public string GettingCustomerDetailsProgressMessage => AuthenticationStringResources.GettingCustomerDetailsProgressMessage;
        public string LastName => AuthenticationStringResources.LastName;
        public string LastNamePlaceholder => AuthenticationStringResources.LastNamePlaceholder;
        public string LoggingInProgressMessage => AuthenticationStringResources.LoggingInProgressMessage;
        public string Login => AuthenticationStringResources.Login;
        public string NoActivationCode => AuthenticationStringResources.NoActivationCode;
        public string NoNetworkErrorMessage => AuthenticationStringResources.NoNetworkErrorMessage;
        public string EnterPassword => AuthenticationStringResources.EnterPassword;
        public string RegisteringUser => AuthenticationStringResources.RegisteringUser;
        public string Registration => AuthenticationStringResources.Registration;
        public string Register => AuthenticationStringResources.Register;
        public string RegistrationAccountExistsErrorMessage => AuthenticationStringResources.RegistrationAccountExistsErrorMessage;
        public string RegistrationGdpr => AuthenticationStringResources.RegistrationGdpr;
        public string RegistrationGoToLoginPopupButton => AuthenticationStringResources.RegistrationGoToLoginPopupButton;
        public string RegistrationIntro => AuthenticationStringResources.RegistrationIntro;
        public string RegistrationPasswordMismatchErrorMessage => AuthenticationStringResources.RegistrationPasswordMismatchErrorMessage;
        public string RegistrationUsernameErrorMessage => AuthenticationStringResources.RegistrationUsernameErrorMessage;
        public string StartHelpJourney => AuthenticationStringResources.StartHelpJourney;
        public string WelcomeMessage => AuthenticationStringResources.WelcomeMessage;

        /// <summary>
        /// Same pass-through pattern as above; to add a string, add the static member first and
        /// then a property here that reads it.
        /// </summary>
        public string SetupYourAccount => AuthenticationStringResources.SetupYourAccount;
        public string SetupYourAccountDescription => AuthenticationStringResources.SetupYourAccountDescription;
        public string CreateUsername => AuthenticationStringResources.CreateUsername;
        public string CreateUsernameDescription => AuthenticationStringResources.CreateUsernameDescription;
        public string EnterYourEmailAddress => AuthenticationStringResources.EnterYourEmailAddress;
        public string ConfirmYourEmailAddress => AuthenticationStringResources.ConfirmYourEmailAddress;
        public string ConfirmUsername => AuthenticationStringResources.ConfirmUsername;
        public string CreateSecurePassword => AuthenticationStringResources.CreateSecurePassword;

        /// <summary>
        /// The property and static member names match one to one in this group, which keeps lookups
        /// by name simple.
        /// </summary>
        public string TermsAndConditionsFormat => AuthenticationStringResources.TermsAndConditionsFormat;
        public string TermsAndConditionsWorkplace => AuthenticationStringResources.TermsAndConditionsWorkplace;
        public string TermsOfUse => AuthenticationStringResources.TermsOfUse;
        public string PrivacyPolicy => AuthenticationStringResources.PrivacyPolicy;
        public string PrivacyNotice => AuthenticationStringResources.PrivacyNotice;
        /// <summary>
        /// The only property here whose name differs from its source member: Continue reads
        /// ContinueJourney, so a rename must update both sides.
        /// </summary>
        public string Continue => AuthenticationStringResources.ContinueJourney;

        /// <summary>
        /// Error text values are forwarded unchanged; any formatting or validation happens in the
        /// code that reads them.
        /// </summary>
        public string EmailErrorMessage => AuthenticationStringResources.EmailErrorMessage;
        public string ConfirmEmailErrorMessage => AuthenticationStringResources.ConfirmEmailErrorMessage;

        /// <summary>
        /// A plain forward like the others; no value is built or combined inside this class.
        /// </summary>
        public string AboutYou => AuthenticationStringResources.AboutYou;
        public string AboutYouDescription => AuthenticationStringResources.AboutYouDescription;
        public string BirthDate => AuthenticationStringResources.BirthDate;
        public string BirthDateDescription => AuthenticationStringResources.BirthDateDescription;
        public string BirthDatePlaceholder => AuthenticationStringResources.BirthDatePlaceholder;
        public string Postcode => AuthenticationStringResources.Postcode;
        public string PostcodeDescription => AuthenticationStringResources.PostcodeDescription;
        public string PostcodePlaceholder => AuthenticationStringResources.PostcodePlaceholder;
        public string PolicyNumber => AuthenticationStringResources.PolicyNumber;
        public string PolicyNumberErrorMessage => AuthenticationStringResources.PolicyNumberErrorMessage;

        /// <summary>
        /// These two members are read straight from the static class, like every other member here.
        /// </summary>
        public string WhatIsPolicyNumber => AuthenticationStringResources.WhatIsPolicyNumber;
        public string EnterYourPolicyNumber => AuthenticationStringResources.EnterYourPolicyNumber;

        /// <summary>
        /// Pass-through like the rest; removing a property here breaks any code bound to it through
        /// IRegistrationResources.
        /// </summary>
        public string FinallyLetsFindYourPolicy => AuthenticationStringResources.FinallyLetsFindYourPolicy;
        public string FinallyLetsFindYourPolicyDescription => AuthenticationStringResources.FinallyLetsFindYourPolicyDescription;
        public string FindOutMoreHere => AuthenticationStringResources.FindOutMoreHere;

        /// <summary>
        /// The last forwarded member; as with the others, its value comes from
        /// AuthenticationStringResources at read time.
        /// </summary>
        public string OptInMessage => AuthenticationStringResources.OptInMessage;
    }
}
