/*
 * Declares the read-only text for password recovery. It covers an intro, username and
 * date-of-birth fields each with a title, detail and hint, a forgotten username link, a continue
 * caption, a confirmation step with resend, and the labels for the reset screen.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Recovery
{
    public interface IPasswordRecoveryResources
    {
        string RecoverYourPassword { get; }
        string RecoverYourPasswordDetail { get; }
        string RecoverYourPasswordUsernameTitle { get; }
        string RecoverYourPasswordUsernameDetail { get; }
        string RecoverYourPasswordUsernameHint { get; }
        string RecoverYourPasswordDobTitle { get; }
        string RecoverYourPasswordDobDetail { get; }
        string RecoverYourPasswordDobHint { get; }
        string ForgottenUsername { get; }
        string Continue { get; }
        string NearlyThere { get; }
        string NearlyThereDescription { get; }
        string ResendEmail { get; }
        string ResetYourPassword { get; }
        string ConfirmPassword { get; }
        string CreateNewPassword { get; }
        string EnterPassword { get; }
    }
}
