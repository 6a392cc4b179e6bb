using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.AsyncChat;

namespace Bellalin.Mobile.Components.AsyncChat
{
    /// <summary>
    /// The messaging SDK's chat: signing the user in, and opening and closing the chat screen.
    /// </summary>
    public interface IAsyncChatComponent
    {
        bool IsChatAvailable { get; }

        bool HasUnreadMessages { get; }

        Task<ChatAuthenticationStatus> AuthenticateForChat(ChatUser chatUser, string token);

        void OpenChat(IDictionary<string, object> metadata);

        void CloseChat();
    }
}
