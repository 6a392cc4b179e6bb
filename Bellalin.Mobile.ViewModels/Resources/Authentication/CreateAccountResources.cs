/*
 * Implements ICreateAccountResources with expression-bodied properties, each returning the
 * CreateAccountStringResources member of the same name on every read. The class holds no fields,
 * so any instance gives the same texts.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Texts of the create-account form.
    /// </summary>
    public class CreateAccountResources : ICreateAccountResources
    {
        public string AlmostThere => CreateAccountStringResources.AlmostThere;

        public string EmailTitle => CreateAccountStringResources.EmailTitle;

        public string EmailPlaceholder => CreateAccountStringResources.EmailPlaceholder;

        public string ConfirmEmailTitle => CreateAccountStringResources.ConfirmEmailTitle;

        public string ConfirmEmailPlaceholder => CreateAccountStringResources.ConfirmEmailPlaceholder;

        public string DateOfBirthTitle => CreateAccountStringResources.DateOfBirthTitle;

        public string DateOfBirthPlaceholder => CreateAccountStringResources.DateOfBirthPlaceholder;

        public string PasswordTitle => CreateAccountStringResources.PasswordTitle;

        public string PasswordPlaceholder => CreateAccountStringResources.PasswordPlaceholder;

        /// <summary>
        /// The terms format string and the two link texts come back as stored. Any formatting that
        /// joins them is done by the caller, not here.
        /// </summary>
        public string TermsAndConditionsFormat => CreateAccountStringResources.TermsAndConditionsFormat;

        public string TermsOfUseLink => CreateAccountStringResources.TermsOfUseLink;

        public string PrivacyPolicyLink => CreateAccountStringResources.PrivacyPolicyLink;

        public string Continue => CreateAccountStringResources.Continue;

        public string NeedHelp => CreateAccountStringResources.NeedHelp;

        /// <summary>
        /// The email and confirm-email fields each have their own error message entry.
        /// </summary>
        public string EmailErrorMessage => CreateAccountStringResources.EmailErrorMessage;

        public string ConfirmEmailErrorMessage => CreateAccountStringResources.ConfirmEmailErrorMessage;

        /// <summary>
        /// The opt-in text and its find-out-more text are likewise separate entries.
        /// </summary>
        public string OptInMessage => CreateAccountStringResources.OptInMessage;

        public string FindOutMoreHere => CreateAccountStringResources.FindOutMoreHere;
    }
}
