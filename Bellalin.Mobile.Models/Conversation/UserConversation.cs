/*
 * Pairs a conversation status with the list of interactions given at construction. The status can
 * change later, but the list reference cannot be replaced.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Conversation
{
    [ExcludeFromCodeCoverage]
    public sealed class UserConversation
    {
        public UserConversationStatus Status { get; set; }

        public IList<UserInteraction> Interactions { get; }

        public UserConversation(UserConversationStatus status, IList<UserInteraction> interactions)
        {
            Status = status;
            Interactions = interactions;
        }
    }
}
