/*
 * Bridges a view to a conversation behavior with no start context. Initialize starts the
 * conversation, and the interaction command continues it. CurrentInteraction and IsBusy are read
 * live from the behavior, so they reflect its state at the time of each read.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Conversation
{
    using System.Threading.Tasks;
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Behaviors.Conversation;
    using Bellalin.Mobile.Models.Conversation;

    public class ConversationOperation<TOutcome> : BaseViewModelOperation, IConversationOperation<TOutcome>
    {
        private readonly IConversationBehavior<TOutcome> _conversationBehavior;

        public UserInteraction CurrentInteraction => _conversationBehavior.LastUserInteraction;

        /// <summary>
        /// True only while the behavior's status is Busy; every other status reads as not busy.
        /// </summary>
        public bool IsBusy => _conversationBehavior.Status == UserConversationStatus.Busy;

        /// <summary>
        /// Each read builds a new command object that calls ContinueConversation when run.
        /// </summary>
        public IAsyncCommand InteractionUpdatedCommand => new NonMvvmCrossAsyncCommand(DoInteractionUpdated);

        public ConversationOperation(IConversationBehavior<TOutcome> conversationBehavior)
        {
            _conversationBehavior = conversationBehavior;
        }

        public async Task Initialize()
        {
            await _conversationBehavior.StartConversation();
        }

        private async Task DoInteractionUpdated()
        {
            await _conversationBehavior.ContinueConversation();
        }
    }
}
