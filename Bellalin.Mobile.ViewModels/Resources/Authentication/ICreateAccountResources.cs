/*
 * Strings for the create account form: titles and placeholders for email, confirm email, date of
 * birth and password, a terms format string alongside terms-of-use and privacy policy link text,
 * continue and help labels, email error messages and opt-in text.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface ICreateAccountResources
    {
        /* Create account form */
        string AlmostThere { get; }
        string EmailTitle { get; }
        string EmailPlaceholder { get; }
        string ConfirmEmailTitle { get; }
        string ConfirmEmailPlaceholder { get; }
        string DateOfBirthTitle { get; }
        string DateOfBirthPlaceholder { get; }
        string PasswordTitle { get; }
        string PasswordPlaceholder { get; }
        string TermsAndConditionsFormat { get; }
        string TermsOfUseLink { get; }
        string PrivacyPolicyLink { get; }
        string Continue { get; }
        string NeedHelp { get; }
        string EmailErrorMessage { get; }
        string ConfirmEmailErrorMessage { get; }
        string OptInMessage { get; }
        string FindOutMoreHere { get; }
    }
}
