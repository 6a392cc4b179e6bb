/*
 * Event payload carrying one read-only flag, fixed at construction, that tells whether unread
 * messages exist.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatUnreadMessageEvent
    {
        public bool HasUnreadMessages { get; }

        public AsyncChatUnreadMessageEvent(bool hasUnreadMessages)
        {
            HasUnreadMessages = hasUnreadMessages;
        }
    }
}
