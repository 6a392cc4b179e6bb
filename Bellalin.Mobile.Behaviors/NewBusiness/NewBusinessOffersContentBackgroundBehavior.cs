/*
 * Refreshes the stored new-business offers content each time a login success event arrives on the
 * bus. The handler first marks the stored record NotRetrieved. It then asks the content service
 * for a fixed content description, using the ServiceThenCache location and a timeout taken from
 * server configuration. A result with no error is stored as Retrieved or Empty, depending on
 * whether any offers came back, and an error stores Failed. Either outcome is announced on the
 * event publisher, tagged with the response content type, so listeners can re-read the repository.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Content;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public class NewBusinessOffersContentBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// These four values together identify the content item requested in PerformContentSync.
        /// Changing any of them requests different content.
        /// </summary>
        private const string ContentIdentifier = "offers";
        private const string ContentArea = "solsavia-new-business";
        private const string ContentVersion = "v1";
        private const string ContentLocale = "en-GB";

        /// <summary>
        /// Holds the subscription returned when this behavior connects to the bus in AttachToBus.
        /// </summary>
        private IDisposable _loginSuccessSubscriptionToken;

        private readonly IContentRetrievalService _contentRetrievalService;
        private readonly IBasicRepository<NewBusinessOffers> _newBusinessOffersRepository;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ServerConfiguration _serverConfig;

        public NewBusinessOffersContentBackgroundBehavior(IContentRetrievalService contentRetrievalService,
                                                          IBasicRepository<NewBusinessOffers> newBusinessOffersRepository,
                                                          ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                                          IEventBusPublisher eventPublisher,
                                                          ServerConfiguration serverConfig)
        {
            _contentRetrievalService = contentRetrievalService;
            _newBusinessOffersRepository = newBusinessOffersRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _eventPublisher = eventPublisher;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Each login success event runs OnLoginSuccessEvent through the bus's async sequence
        /// connection.
        /// </summary>
        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach) =>
            _loginSuccessSubscriptionToken = eventBus.ConnectAsyncSequence<LoginSuccessEvent>(OnLoginSuccessEvent);

        private async Task OnLoginSuccessEvent(LoginSuccessEvent loginSuccessEvent)
        {
            // Resetting to NotRetrieved before the sync means that, until the sync finishes,
            // repository readers get NotRetrieved rather than the offers stored before this login.
            await _newBusinessOffersRepository.Update(new NewBusinessOffers { RetrievalState = NewBusinessOffersRetrievalState.NotRetrieved });
            await PerformContentSync();
        }

        private async Task PerformContentSync()
        {
            var contentDescription = new ContentDescription(ContentIdentifier, ContentArea, ContentVersion, ContentLocale);

            using CancellationTokenSource tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);

            ServiceResult<NewBusinessOffersResponseContent> result = await _contentRetrievalService.RetrieveContentAsync<NewBusinessOffersResponseContent>(contentDescription,
                                                                                                     ContentLocation.ServiceThenCache,
                                                                                                     tokenSource.Token,
                                                                                                     true);
            // Only the Error field decides the branch. A null ResultData with no error still takes
            // the success path, where it becomes Empty.
            if (result.Error == null)
                await HandleSuccessfulSync(result.ResultData);
            else
                await HandleFailedSync(result.Error);
        }

        private async Task HandleSuccessfulSync(NewBusinessOffersResponseContent content)
        {
            // Retrieved needs non-null content with at least one offer. Null content, a null list
            // or an empty list all give Empty. For example, a response with two offers gives
            // Retrieved and stores both.
            NewBusinessOffersRetrievalState retrievalState = content?.NewBusinessOffers.IsNotNullOrEmpty() == true
                                                                 ? NewBusinessOffersRetrievalState.Retrieved
                                                                 : NewBusinessOffersRetrievalState.Empty;

            var newBusinessOffers = new NewBusinessOffers
            {
                RetrievalState = retrievalState,
                Offers = content?.NewBusinessOffers
            };

            // Update reports whether storing worked. On false the record is removed, so
            // GetNewBusinessOffers later finds no record and reports Failed, and a failure event
            // is published instead of a success event.
            if (await _newBusinessOffersRepository.Update(newBusinessOffers))
                _eventPublisher.PublishEvent(new ContentRetrievalSuccessEvent(typeof(NewBusinessOffersResponseContent)));
            else
            {
                Logger.Log("Failed to store NewBusinessOffers. Purging cache.");
                await _newBusinessOffersRepository.Remove<NewBusinessOffers>();

                _eventPublisher.PublishEvent(new ContentRetrievalFailedEvent(typeof(NewBusinessOffersResponseContent)));
            } 
        }

        private async Task HandleFailedSync(ServiceError error)
        {
            Logger.Log($"Failed to sync NewBusinessOffersContent: {error.ErrorTag}");
            // Replaces whatever was stored with a Failed record holding no offers, so readers see
            // Failed.
            await _newBusinessOffersRepository.Update(new NewBusinessOffers { RetrievalState = NewBusinessOffersRetrievalState.Failed });

            _eventPublisher.PublishEvent(new ContentRetrievalFailedEvent(typeof(NewBusinessOffersResponseContent)));
        }
    }
}
