/*
 * Contract for starting and ending the chat, reading its availability and unread state, and
 * storing the onboarding-seen flag.
 */
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.AsyncChat
{
    public interface IAsyncChatBehavior
    {
        bool IsChatAvailable { get; }
        bool HasUnreadMessages { get; }

        Task StartChat(IDictionary<string, object> metadata);
        void EndChat();
        Task<bool> HasSeenOnboarding();
        Task SetHasSeenOnboarding(bool hasSeenOnboarding);
    }
}
