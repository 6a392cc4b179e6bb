/*
 * Exposes the title, button, header and body texts of the account-locked password reset prompt
 * through IAccountLockedPasswordResetPromptResources, which Module.RegisterWithContainer pairs
 * with this class.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class AccountLockedPasswordResetPromptResources : IAccountLockedPasswordResetPromptResources
    {
        /// <summary>
        /// Each getter reads the static string class again on every access; nothing is cached here.
        /// </summary>
        public string Title
        {
            get { return AccountLockedPasswordResetPromptStringResources.Title; }
        }

        public string ButtonText
        {
            get { return AccountLockedPasswordResetPromptStringResources.ButtonText; }
        }

        public string HeaderText
        {
            get { return AccountLockedPasswordResetPromptStringResources.HeaderText; }
        }

        public string BodyText
        {
            get { return AccountLockedPasswordResetPromptStringResources.BodyText; }
        }
    }
}
