/*
 * Keeps the locally stored content in step with the server. On app start, or on an explicit
 * retrieval request, it marks the stored content as loading and fetches it with a timeout taken
 * from the server configuration. It then either stores the response as available or keeps the old
 * content marked unavailable. Success and failure are each announced on the event bus after the
 * repository update, so listeners read the new state.
 */
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Services.Content;
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;

namespace Midlife.Core.Behaviors.Content
{
    public class ContentRetrievalBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// Together these four values make up the ContentDescription sent to the content retrieval
        /// service.
        /// </summary>
        private const string ContentIdentifier = "content";
        private const string ContentArea = "midlife-app";
        private const string ContentVersion = "v1";

        private const string ContentLocale = "Messaging/public/api/v1/content/en-GB"; // We currently use a culture-insensitive content file.

        private readonly IContentRetrievalService _contentRetrievalService;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ServerConfiguration _serverConfig;

        public ContentRetrievalBackgroundBehavior(
            IContentRetrievalService contentRetrievalService,
            IBasicRepository<MidlifeContent> midlifeContentRepository,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IEventBusPublisher eventPublisher,
            ServerConfiguration serverConfig)
        {
            _contentRetrievalService = contentRetrievalService;
            _midlifeContentRepository = midlifeContentRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _eventPublisher = eventPublisher;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Both subscribed events run the same sync path through StartContentSyncing.
        /// </summary>
        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            eventBus.ConnectAsyncSequence<AppStartedEvent>(OnAppStartedEvent);
            eventBus.ConnectAsyncSequence<ContentRetrievalRequestEvent>(OnContentRetrievalRequestEvent);
        }

        private async Task OnAppStartedEvent(AppStartedEvent appStartedEvent)
        {
            await StartContentSyncing();
        }

        private async Task OnContentRetrievalRequestEvent(ContentRetrievalRequestEvent arg)
        {
            await StartContentSyncing();
        }

        /// <summary>
        /// Persists the Loading state before the request, so readers of the repository see it while
        /// the fetch is in flight.
        /// </summary>
        private async Task StartContentSyncing()
        {
            var content = await _midlifeContentRepository.Get<MidlifeContent>();
            content.RetrievalState = MidlifeContentRetrievalState.Loading;
            await _midlifeContentRepository.Update(content);

            await PerformContentSync();
        }

        private async Task PerformContentSync()
        {
            var contentDescription = new ContentDescription(ContentIdentifier, ContentArea, ContentVersion, ContentLocale);

            // The token source is disposed when the method returns, and its timeout in seconds
            // comes from the API server configuration.
            using var tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
            var result = await _contentRetrievalService.RetrieveContentAsync<MidlifeContentResponse>(contentDescription, ContentLocation.Internal, tokenSource.Token);

            // A null Error counts as success, and ResultData is read only on that branch.
            if (result.Error == null)
            {
                await HandleSuccessfulSync(result.ResultData.Content);
            }
            else
            {
                await HandleFailedSync(result.Error);
            }
        }

        /// <summary>
        /// The server response replaces the stored content as a whole, so RetrievalState is set on
        /// it before saving.
        /// </summary>
        private async Task HandleSuccessfulSync(MidlifeContent contentResponse)
        {
            contentResponse.RetrievalState = MidlifeContentRetrievalState.Available;
            await _midlifeContentRepository.Update(contentResponse);

            // Published after the update, so subscribers that read the repository get the new
            // content.
            _eventPublisher.PublishEvent(new ContentRetrievalSuccessEvent(typeof(MidlifeContent)));
        }

        /// <summary>
        /// The previously stored content is reloaded and kept, and only its state changes to
        /// Unavailable, so earlier content stays readable.
        /// </summary>
        private async Task HandleFailedSync(ServiceError error)
        {
            Logger.Log($"Failed to sync {nameof(MidlifeContent)}: {error.ErrorTag}");

            var content = await _midlifeContentRepository.Get<MidlifeContent>();
            content.RetrievalState = MidlifeContentRetrievalState.Unavailable;
            await _midlifeContentRepository.Update(content);

            _eventPublisher.PublishEvent(new ContentRetrievalFailedEvent(typeof(MidlifeContent)));
        }
    }
}
