/*
 * Gives view models the username recovery texts through IUsernameRecoveryResources. Each property
 * forwards to the member of the same name on UsernameRecoveryStringResources and is read again on
 * every access, with no field in between.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Recovery
{
    /// <summary>
    /// Texts of the username recovery screens.
    /// </summary>
    public class UsernameRecoveryResources : IUsernameRecoveryResources
    {
        public string RecoverUsername => UsernameRecoveryStringResources.RecoverUsername;

        public string RecoverUsernameDetail => UsernameRecoveryStringResources.RecoverUsernameDetail;

        /// <summary>
        /// First name and last name each get a title and a hint. Date of birth and postcode further
        /// down also get a detail text.
        /// </summary>
        public string FirstNameTitle => UsernameRecoveryStringResources.FirstNameTitle;

        public string FirstNameHint => UsernameRecoveryStringResources.FirstNameHint;

        public string LastNameTitle => UsernameRecoveryStringResources.LastNameTitle;

        public string LastNameHint => UsernameRecoveryStringResources.LastNameHint;

        public string DobTitle => UsernameRecoveryStringResources.DobTitle;

        public string DobDetail => UsernameRecoveryStringResources.DobDetail;

        public string DobHint => UsernameRecoveryStringResources.DobHint;

        public string PostcodeTitle => UsernameRecoveryStringResources.PostcodeTitle;

        public string PostcodeDetail => UsernameRecoveryStringResources.PostcodeDetail;

        public string PostcodeHint => UsernameRecoveryStringResources.PostcodeHint;

        /// <summary>
        /// The four ForgottenUsername members follow the entry fields. One of them,
        /// ForgottenUsernameResetPassword, gives a way on to resetting the password.
        /// </summary>
        public string ForgottenUsernameSuccess => UsernameRecoveryStringResources.ForgottenUsernameSuccess;

        public string ForgottenUsernameDetails => UsernameRecoveryStringResources.ForgottenUsernameDetails;

        public string ForgottenUsernameDone => UsernameRecoveryStringResources.ForgottenUsernameDone;

        public string ForgottenUsernameResetPassword => UsernameRecoveryStringResources.ForgottenUsernameResetPassword;
    }
}
