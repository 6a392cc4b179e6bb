/*
 * Tells whether IAsyncChatComponent.AuthenticateForChat signed the user in to the chat.
 */
namespace Bellalin.Mobile.Components.AsyncChat
{
    public enum ChatAuthenticationStatus
    {
        Failed,
        Success
    }
}
