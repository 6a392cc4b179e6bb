/*
 * Bridges a view to a conversation behavior that starts from a context object. Initialize starts
 * the conversation with that context, and the interaction command continues it. CurrentInteraction
 * and IsBusy are read live from the behavior on every access.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Conversation
{
    using System.Threading.Tasks;
    using Bellalin.Mobile.Application.Support.Async.Command;
    using Bellalin.Mobile.Behaviors.Conversation;
    using Bellalin.Mobile.Models.Conversation;

    public class ConversationWithContextOperation<TContext, TOutcome> : BaseViewModelOperation, IConversationWithContextOperation<TContext, TOutcome>
    {
        private readonly IConversationBehavior<TContext, TOutcome> _conversationBehavior;

        public UserInteraction CurrentInteraction => _conversationBehavior.LastUserInteraction;

        public bool IsBusy => _conversationBehavior.Status == UserConversationStatus.Busy;

        public IAsyncCommand InteractionUpdatedCommand => new NonMvvmCrossAsyncCommand(DoInteractionUpdated);

        public ConversationWithContextOperation(IConversationBehavior<TContext, TOutcome> conversationBehavior)
        {
            _conversationBehavior = conversationBehavior;
        }

        public async Task Initialize(TContext context)
        {
            // A null context leaves the conversation unstarted and returns at once, without
            // raising an error; for a value-type TContext the check never skips the start.
            if (context != null)
            {
                await _conversationBehavior.StartConversation(context);
            }
        }

        private async Task DoInteractionUpdated()
        {
            await _conversationBehavior.ContinueConversation();
        }
    }
}
