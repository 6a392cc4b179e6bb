/*
 * Event payload that hands the receiver a callback to invoke.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class AsyncChatAuthenticatedEvent
    {
        /// <summary>
        /// This is a public field rather than a property, so any holder can reassign it.
        /// </summary>
        public Action OpenChat;

        public AsyncChatAuthenticatedEvent(Action openChat)
        {
            OpenChat = openChat;
        }
    }
}
