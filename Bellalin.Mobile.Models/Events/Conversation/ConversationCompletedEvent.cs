using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events.Conversation
{
    /// <summary>
    /// An event to signify when a user has completed a conversation and what outcome has occurred.
    /// </summary>
    /// <typeparam name="TOutcome">The structure of the outcome.</typeparam>
    [ExcludeFromCodeCoverage]
    public sealed class ConversationCompletedEvent<TOutcome>
    {
        /// <summary>
        /// Outcome of the conversation.
        /// </summary>
        public TOutcome Outcome { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="outcome">The outcome of the conversation.</param>
        public ConversationCompletedEvent(TOutcome outcome)
        {
            // Stored as given, so for a reference type the outcome may be null.
            Outcome = outcome;
        }
    }
}
