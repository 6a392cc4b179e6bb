/*
 * On every login success event, resets the stored new-business quotes to NotRetrieved and then
 * fetches quotes from the quotes retrieval service, under a timeout taken from server
 * configuration. A successful fetch merges motor, home and travel quotes into one list and stores
 * it with the principal policy holder. The state is Retrieved when any of the three lists has
 * entries, and Failed when all of them are null or empty. After a successful store it publishes a
 * success event and forwards the fetched customer messages. A failed store removes the record and
 * publishes an error event, and a service error stores Failed and publishes that same error event.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.NewBusinessQuotes;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.NewBusinessQuotes;
using Bellalin.Mobile.Services.NewBusinessQuotes.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public class NewBusinessQuotesRetrievalBackgroundBehavior : IBackgroundBehavior
    {
        private readonly INewBusinessQuotesRetrievalService _newBusinessQuotesRetrievalService;
        private readonly IBasicRepository<NewBusinessQuotes> _newBusinessQuotesRepository;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ServerConfiguration _serverConfig;

        public NewBusinessQuotesRetrievalBackgroundBehavior(INewBusinessQuotesRetrievalService newBusinessQuotesRetrievalService,
                                                            IBasicRepository<NewBusinessQuotes> newBusinessQuotesRepository,
                                                            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                                            IEventBusPublisher eventPublisher,
                                                            ServerConfiguration serverConfig)
        {
            _newBusinessQuotesRetrievalService = newBusinessQuotesRetrievalService;
            _newBusinessQuotesRepository = newBusinessQuotesRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _eventPublisher = eventPublisher;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Each login success event runs OnLoginSuccessEvent through the bus's async sequence
        /// connection.
        /// </summary>
        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach) => eventBus.ConnectAsyncSequence<LoginSuccessEvent>(OnLoginSuccessEvent);

        private async Task OnLoginSuccessEvent(LoginSuccessEvent loginSuccessEvent)
        {
            // While the retrieval runs, readers see NotRetrieved rather than the quotes stored for
            // the previous session.
            await _newBusinessQuotesRepository.Update(new NewBusinessQuotes { RetrievalState = NewBusinessQuotesRetrievalState.NotRetrieved });
            await PerformQuoteRetrieval();
        }

        private async Task PerformQuoteRetrieval()
        {
            using CancellationTokenSource tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);

            ServiceResult<NewBusinessQuotesRetrievalResult> result = await _newBusinessQuotesRetrievalService.RetrieveNewBusinessQuotes(tokenSource.Token);
            // Only a null Error takes the success path. Any error, including one raised by the
            // timeout token, goes to HandleFailedSync.
            if (result.Error == null)
                await HandleSuccessfulSync(result.ResultData);
            else
                await HandleFailedSync(result.Error);
        }

        private async Task HandleSuccessfulSync(NewBusinessQuotesRetrievalResult retrievalResult)
        {
            // For example, one motor quote with home null and travel empty gives true, and so
            // Retrieved. All three null or empty gives Failed, even though the service call itself
            // succeeded.
            bool hasExistingQuotes = retrievalResult.MotorQuotes.IsNotNullOrEmpty() || retrievalResult.HomeQuotes.IsNotNullOrEmpty() || retrievalResult.TravelQuotes.IsNotNullOrEmpty();

            NewBusinessQuotesRetrievalState retrievalState = hasExistingQuotes ? NewBusinessQuotesRetrievalState.Retrieved : NewBusinessQuotesRetrievalState.Failed;

            // The list starts empty, so the stored Quotes is an empty list rather than null when
            // no quotes came back.
            var quotes = new List<NewBusinessQuote>();

            // The calls run in motor, home, travel order, and that is the order the merged list is
            // built in.
            quotes.TryAddRange(retrievalResult.MotorQuotes);
            quotes.TryAddRange(retrievalResult.HomeQuotes);
            quotes.TryAddRange(retrievalResult.TravelQuotes);

            var newBusinessQuotes = new NewBusinessQuotes
            {
                Quotes = quotes,
                RetrievalState = retrievalState,
                PrincipalPolicyHolder = retrievalResult.PrincipalPolicyHolder
            };

            // Both events are published only after the record has been stored. The customer
            // messages event is tagged with Cache as its source type.
            if (await _newBusinessQuotesRepository.Update(newBusinessQuotes))
            {
                _eventPublisher.PublishEvent(new NewBusinessQuotesRetrievalSuccessEvent());
                _eventPublisher.PublishEvent(new CustomerMessagesReceivedEvent(retrievalResult.CustomerMessages,
                                                                              Models.Customer.Messages.MessageRetrievalSourceType.Cache));
            }
            else
            {
                Logger.Log("Failed to store NewBusinessQuotes. Purging cache.");
                // After a failed store no quotes record remains. Only the error event is
                // published, and the fetched customer messages are not forwarded.
                await _newBusinessQuotesRepository.Remove<NewBusinessQuotes>();

                _eventPublisher.PublishEvent(new NewBusinessQuotesRetrievalErrorEvent());
            }
        }

        private async Task HandleFailedSync(ServiceError error)
        {
            Logger.Log($"Failed to sync NewBusinessQuotes: {error.ErrorTag}");
            // Replaces any stored quotes with an empty Failed record before announcing the error.
            await _newBusinessQuotesRepository.Update(new NewBusinessQuotes { RetrievalState = NewBusinessQuotesRetrievalState.Failed });

            _eventPublisher.PublishEvent(new NewBusinessQuotesRetrievalErrorEvent());
        }
    }
}
