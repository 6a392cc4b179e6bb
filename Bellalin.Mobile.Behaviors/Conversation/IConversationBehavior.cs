/*
 * Two conversation contracts expose the same LastUserInteraction and Status properties and both
 * continue through ContinueConversation.
 */
using Bellalin.Mobile.Models.Conversation;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Conversation
{
    public interface IConversationBehavior<TOutcome>
    {
        UserInteraction LastUserInteraction { get; }
        UserConversationStatus Status { get; }

        Task StartConversation();
        Task ContinueConversation();
    }

    /// <summary>
    /// Unlike the single-parameter variant, this one requires a TContext when the conversation
    /// starts.
    /// </summary>
    public interface IConversationBehavior<TContext, TOutcome>
    {
        UserInteraction LastUserInteraction { get; }
        UserConversationStatus Status { get; }

        Task StartConversation(TContext context);

        Task ContinueConversation();
    }
}
