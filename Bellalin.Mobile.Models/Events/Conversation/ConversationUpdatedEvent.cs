/*
 * Carries a conversation status together with its latest user interaction, both fixed at
 * construction. The constructor takes the interaction first and the status second, which is the
 * reverse of the property order.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Conversation;

namespace Bellalin.Mobile.Models.Events.Conversation
{
    [ExcludeFromCodeCoverage]
    public sealed class ConversationUpdatedEvent
    {
        public UserConversationStatus ConversationStatus { get; }

        public UserInteraction LatestInteraction { get; }

        public ConversationUpdatedEvent(UserInteraction latestInteraction, UserConversationStatus conversationStatus)
        {
            ConversationStatus = conversationStatus;
            LatestInteraction = latestInteraction;
        }
    }
}
