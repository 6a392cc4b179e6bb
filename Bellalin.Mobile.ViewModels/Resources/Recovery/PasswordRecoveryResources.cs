/*
 * Gives view models the password recovery texts through IPasswordRecoveryResources. Each property
 * forwards to the static member of the same name on PasswordRecoveryStringResources. Nothing is
 * cached or stored, so each read looks the text up again and one instance can serve every screen.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Recovery
{
    /// <summary>
    /// Texts of the password recovery screens.
    /// </summary>
    public class PasswordRecoveryResources : IPasswordRecoveryResources
    {
        public string RecoverYourPassword => PasswordRecoveryStringResources.RecoverYourPassword;

        public string RecoverYourPasswordDetail => PasswordRecoveryStringResources.RecoverYourPasswordDetail;

        /// <summary>
        /// The username field takes a title, detail and hint from these three members. The date of
        /// birth field takes the next three in the same pattern.
        /// </summary>
        public string RecoverYourPasswordUsernameTitle => PasswordRecoveryStringResources.RecoverYourPasswordUsernameTitle;

        public string RecoverYourPasswordUsernameDetail => PasswordRecoveryStringResources.RecoverYourPasswordUsernameDetail;

        public string RecoverYourPasswordUsernameHint => PasswordRecoveryStringResources.RecoverYourPasswordUsernameHint;

        public string RecoverYourPasswordDobTitle => PasswordRecoveryStringResources.RecoverYourPasswordDobTitle;

        public string RecoverYourPasswordDobDetail => PasswordRecoveryStringResources.RecoverYourPasswordDobDetail;

        public string RecoverYourPasswordDobHint => PasswordRecoveryStringResources.RecoverYourPasswordDobHint;

        public string ForgottenUsername => PasswordRecoveryStringResources.ForgottenUsername;

        public string Continue => PasswordRecoveryStringResources.Continue;

        public string NearlyThere => PasswordRecoveryStringResources.NearlyThere;

        public string NearlyThereDescription => PasswordRecoveryStringResources.NearlyThereDescription;

        public string ResendEmail => PasswordRecoveryStringResources.ResendEmail;

        /// <summary>
        /// The last four members cover setting the new password: the reset heading, the
        /// confirmation, the create prompt and the entry text.
        /// </summary>
        public string ResetYourPassword => PasswordRecoveryStringResources.ResetYourPassword;

        public string ConfirmPassword => PasswordRecoveryStringResources.ConfirmPassword;

        public string CreateNewPassword => PasswordRecoveryStringResources.CreateNewPassword;

        public string EnterPassword => PasswordRecoveryStringResources.EnterPassword;
    }
}
