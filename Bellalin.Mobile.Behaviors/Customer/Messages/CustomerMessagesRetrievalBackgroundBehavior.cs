/*
 * Keeps the stored customer messages in line with what each source reports after a login. Login
 * subscribes to CustomerMessagesReceivedEvent, clears the record of sources seen, and fetches the
 * platform messages through the service. Each batch, whether fetched or received, goes through the
 * same two steps. First, new messages are stored through IMessagesUpdateBehavior. Then stored
 * messages of that source type that the batch no longer lists are removed. _retrievedSourceTypes
 * records the sources handled. Once it holds both Local and Platform, a received event publishes
 * CustomerMessagesRetrievalSuccessEvent and ends the received-event subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories.Messages;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Messages;

namespace Bellalin.Mobile.Behaviors.Customer.Messages
{
    public class CustomerMessagesRetrievalBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// Holds the source types handled since the last login. The same source may be added more
        /// than once, because only Contains is ever checked.
        /// </summary>
        private readonly IList<MessageRetrievalSourceType> _retrievedSourceTypes = new List<MessageRetrievalSourceType>();
        private readonly IMessagesUpdateBehavior _messagesUpdateBehavior;
        private readonly ICustomerMessagesService _customerMessagesService;
        private readonly IMessagesRepositoryOrchestrator _messagesRepositoryOrchestrator;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Set in AttachToBus. OnLoginSuccessEvent reads it, so AttachToBus must run before any
        /// login event arrives.
        /// </summary>
        private IEventBus _eventBus;
        /// <summary>
        /// A new subscription is created on each login and overwrites this field.
        /// DispatchSuccessEvent disposes it once both sources are recorded.
        /// </summary>
        private IDisposable _customerMessagesReceivedEventSubscription;

        public CustomerMessagesRetrievalBackgroundBehavior(IMessagesUpdateBehavior messagesUpdateBehavior,
            ICustomerMessagesService customerMessagesService,
            IMessagesRepositoryOrchestrator messagesRepositoryOrchestrator,
            IEventBusPublisher eventPublisher,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _messagesUpdateBehavior = messagesUpdateBehavior;
            _customerMessagesService = customerMessagesService;
            _messagesRepositoryOrchestrator = messagesRepositoryOrchestrator;
            _eventPublisher = eventPublisher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            _eventBus = eventBus;

            // Login is the only entry point, and every other handler in this class hangs off this
            // subscription.
            eventBus.ConnectAsyncSequence<LoginSuccessEvent>(OnLoginSuccessEvent);
        }

        private async Task OnLoginSuccessEvent(LoginSuccessEvent _)
        {
            _customerMessagesReceivedEventSubscription = _eventBus.ConnectAsyncSequence<CustomerMessagesReceivedEvent>(OnMessageReceivedEvent);
            // clear list in case class is reused in the same - running - instance of the app (e.g. logout)
            _retrievedSourceTypes.Clear();
            await RetrieveCustomerMessages().ConfigureAwait(false);
        }

        private async Task RetrieveCustomerMessages()
        {
            // The token source uses DefaultTimeoutSeconds from the server configuration. The using
            // declaration disposes it when the method returns.
            using var source = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
            var serviceResult = await _customerMessagesService.GetCustomerMessages(source.Token).ConfigureAwait(false);

            // When the call returns no ResultData, nothing is stored or removed and Platform is
            // not recorded. DispatchSuccessEvent can then only succeed after a received event with
            // the Platform source.
            if (serviceResult.ResultData != null)
            {
                var customerMessages = serviceResult.ResultData.Messages;
                // Storage runs before removal. An empty message list skips storage but still
                // clears the stored Platform messages in RemoveMessages.
                await PerformMessageStorage(customerMessages, MessageRetrievalSourceType.Platform).ConfigureAwait(false);

                // remove unused data from the database
                await RemoveMessages(customerMessages, MessageRetrievalSourceType.Platform).ConfigureAwait(false);

                // mark the platform as retrieved
                _retrievedSourceTypes.Add(MessageRetrievalSourceType.Platform);
                // This success event is published whenever the platform fetch returns data,
                // without checking whether Local has been recorded.
                _eventPublisher.PublishEvent(new CustomerMessagesRetrievalSuccessEvent());
            }
        }

        /// <summary>
        /// Received messages follow the same storage and removal steps as the platform fetch, using
        /// the event's own source type. The success check then runs after removal.
        /// </summary>
        private async Task OnMessageReceivedEvent(CustomerMessagesReceivedEvent receivedEvent)
        {
            await PerformMessageStorage(receivedEvent.CustomerMessages, receivedEvent.RetrievalSourceType).ConfigureAwait(false);

            // mark the soureType ac retrieved
            _retrievedSourceTypes.Add(receivedEvent.RetrievalSourceType);
            // remove unused data from the database
            await RemoveMessages(receivedEvent.CustomerMessages, receivedEvent.RetrievalSourceType).ConfigureAwait(false);
            DispatchSuccessEvent();
        }

        private async Task PerformMessageStorage(IList<CustomerMessage> customerMessages, MessageRetrievalSourceType retrievalSourceType)
        {
            // The empty check matters because PerformUpdate throws when it gets fewer than one
            // message.
            if (customerMessages.IsNotNullOrEmpty())
            {
                await _messagesUpdateBehavior.PerformUpdate(customerMessages, retrievalSourceType).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Treats the given list as the complete set for one source type. For example, if Local
        /// records with ids 1, 2 and 3 are stored and the list holds 2 and 3, record 1 is removed.
        /// A null or empty list removes every stored record of that source type.
        /// </summary>
        private async Task RemoveMessages(IList<CustomerMessage> customerMessages, MessageRetrievalSourceType retrievalSourceType)
        {
            // The source types are compared by their numeric values, so the stored type and
            // MessageRetrievalSourceType must use the same numbering.
            var currentMessages = await _messagesRepositoryOrchestrator.GetMessages(m => (int)m.RetrievalSourceType == (int)retrievalSourceType).ConfigureAwait(false);

            if (customerMessages.IsNullOrEmpty())
            {
                await _messagesRepositoryOrchestrator.RemoveUnusedMessages(currentMessages).ConfigureAwait(false);
                return;
            }

            if (currentMessages.IsNotNullOrEmpty())
            {
                // Keeps each stored record whose Id matches no incoming message. This checks every
                // incoming message for every stored record.
                var messagesToRemove = currentMessages.Where(currentMessage => customerMessages.All(m => m.Id != currentMessage.Id)).ToList();

                if (messagesToRemove.IsNotNullOrEmpty())
                {
                    await _messagesRepositoryOrchestrator.RemoveUnusedMessages(messagesToRemove).ConfigureAwait(false);
                }
            }
        }

        private void DispatchSuccessEvent()
        {
            // Both sources are required. Platform can be recorded either by the direct fetch or by
            // a received event carrying that source type.
            var retrievalSuccessful = _retrievedSourceTypes.Contains(MessageRetrievalSourceType.Local) && _retrievedSourceTypes.Contains(MessageRetrievalSourceType.Platform);
            if (retrievalSuccessful)
            {
                _eventPublisher.PublishEvent(new CustomerMessagesRetrievalSuccessEvent());
                // After this, later received events are ignored until the next login subscribes
                // again.
                _customerMessagesReceivedEventSubscription.TryDispose();
            }
        }
    }
}
