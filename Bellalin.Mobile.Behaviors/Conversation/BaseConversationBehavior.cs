/*
 * Runs a turn-based conversation with the user. A TDriver object holds the conversation's state, a
 * processor applies each interaction to it, an outcome factory decides when the conversation is
 * finished, and an interaction factory supplies the next interaction. Every turn publishes an
 * event on the bus: a ConversationUpdatedEvent with the new interaction or a
 * ConversationCompletedEvent with the outcome. The two abstract subclasses differ only in whether
 * the driver is set up with or without a context, and both set ConversationDriver before the first
 * turn.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Conversation;
using Bellalin.Mobile.Models.Events.Conversation;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Conversation
{
    public class BaseConversationBehavior<TDriver, TOutcome>
    {
        public UserInteraction LastUserInteraction => UserConversation?.Interactions?.LastOrDefault();
        /// <summary>
        /// Falls back to the enum's default value when there is no conversation.
        /// </summary>
        public UserConversationStatus Status => UserConversation?.Status ?? default(UserConversationStatus);

        protected IUserInteractionFactory<TDriver> InteractionFactory { get; }
        protected IUserInteractionProcessor<TDriver> InteractionProcessor { get; }
        protected IConversationOutcomeFactory<TDriver, TOutcome> OutcomeFactory { get; }

        protected UserConversation UserConversation { get; set; }
        protected TDriver ConversationDriver { get; set; }

        private readonly IEventBusPublisher _eventBusPublisher;

        public BaseConversationBehavior(IUserInteractionFactory<TDriver> interactionFactory,
                                        IUserInteractionProcessor<TDriver> interactionProcessor,
                                        IConversationOutcomeFactory<TDriver, TOutcome> outcomeFactory,
                                        IEventBusPublisher eventBusPublisher)
        {
            InteractionFactory = interactionFactory;
            InteractionProcessor = interactionProcessor;
            OutcomeFactory = outcomeFactory;
            _eventBusPublisher = eventBusPublisher;
            // The conversation starts as NotStarted with an empty list, so LastUserInteraction is
            // null on the first turn and the processor is skipped.
            UserConversation = new UserConversation(UserConversationStatus.NotStarted, new List<UserInteraction>());
        }

        protected virtual async Task ProcessUserConversation()
        {
            if(LastUserInteraction != null)
            {
                // Processing comes before the outcome check, so the interaction just given can
                // complete the conversation.
                await InteractionProcessor.ProcessUserInteraction(LastUserInteraction, ConversationDriver);
            }

            if (OutcomeFactory.CanBuildConversationOutcome(ConversationDriver))
            {
                var outcome = await OutcomeFactory.BuildConversationOutcome(ConversationDriver);
                // Status is not changed on completion. It stays InProgress after any earlier turn,
                // or NotStarted if the very first turn already completes.
                _eventBusPublisher.PublishEvent(new ConversationCompletedEvent<TOutcome>(outcome));
            }
            else
            {
                var userInteraction = InteractionFactory.CreateUserInteraction(ConversationDriver);
                // Example: on start no interaction exists, so the first interaction is appended
                // and the status becomes InProgress. The next ContinueConversation processes that
                // interaction before deciding again.
                UserConversation.Interactions.Add(userInteraction);
                UserConversation.Status = UserConversationStatus.InProgress;

                _eventBusPublisher.PublishEvent(new ConversationUpdatedEvent(userInteraction, UserConversation.Status));
            }
        }
    }

    public abstract class ConversationBehavior<TDriver, TOutcome> : BaseConversationBehavior<TDriver, TOutcome>, IConversationBehavior<TOutcome>
    {
        protected ConversationBehavior(IUserInteractionFactory<TDriver> interactionFactory, IUserInteractionProcessor<TDriver> interactionProcessor, IConversationOutcomeFactory<TDriver, TOutcome> outcomeFactory, IEventBusPublisher eventBusPublisher)
            : base(interactionFactory, interactionProcessor, outcomeFactory, eventBusPublisher)
        { }

        protected abstract Task InitialiseConversationDriver();

        public virtual async Task StartConversation()
        {
            // The driver must exist before ProcessUserConversation reads it, so initialisation
            // comes first.
            await InitialiseConversationDriver();
            await ContinueConversation();
        }

        public virtual async Task ContinueConversation()
        {
            await ProcessUserConversation();
        }
    }

    public abstract class ConversationWithContextBehavior<TContext, TDriver, TOutcome> : BaseConversationBehavior<TDriver, TOutcome>, IConversationBehavior<TContext, TOutcome>
    {
        protected ConversationWithContextBehavior(IUserInteractionFactory<TDriver> interactionFactory, IUserInteractionProcessor<TDriver> interactionProcessor, IConversationOutcomeFactory<TDriver, TOutcome> outcomeFactory, IEventBusPublisher eventBusPublisher)
            : base(interactionFactory, interactionProcessor, outcomeFactory, eventBusPublisher)
        { }

        protected abstract Task InitialiseConversationDriver(TContext context);

        /// <summary>
        /// Unlike in ConversationBehavior, these methods are not virtual, so subclasses override
        /// only the driver set-up.
        /// </summary>
        public async Task StartConversation(TContext context)
        {
            await InitialiseConversationDriver(context);
            await ContinueConversation();
        }

        public async Task ContinueConversation()
        {
            await ProcessUserConversation();
        }
    }
}
