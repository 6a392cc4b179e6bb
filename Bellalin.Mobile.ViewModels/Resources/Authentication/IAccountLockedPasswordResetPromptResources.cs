/*
 * Title, header, body and button text for the account-locked password reset prompt.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IAccountLockedPasswordResetPromptResources {
        string Title { get; }
        string ButtonText { get; }
        string HeaderText { get; }
        string BodyText { get; }
    }
}
