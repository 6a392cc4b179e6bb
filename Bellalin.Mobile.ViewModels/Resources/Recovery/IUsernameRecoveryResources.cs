/*
 * Declares the read-only text for username recovery. It covers first name, last name, date of
 * birth and postcode fields, each with a title and hint and some with detail, then the success
 * screen text with its done and reset-password captions.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Recovery
{
    public interface IUsernameRecoveryResources
    {
        string RecoverUsername { get; }
        string RecoverUsernameDetail { get; }
        string FirstNameTitle { get; }
        string FirstNameHint { get; }
        string LastNameTitle { get; }
        string LastNameHint { get; }
        string DobTitle { get; }
        string DobDetail { get; }
        string DobHint { get; }
        string PostcodeTitle { get; }
        string PostcodeDetail { get; }
        string PostcodeHint { get; }
        string ForgottenUsernameSuccess { get; }
        string ForgottenUsernameDetails { get; }
        string ForgottenUsernameDone { get; }
        string ForgottenUsernameResetPassword { get; }
    }
}
