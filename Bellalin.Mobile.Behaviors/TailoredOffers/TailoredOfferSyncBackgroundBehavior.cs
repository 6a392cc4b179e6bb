/*
 * Fetches the customer's tailored offer recommendations in the background when configured bus
 * events fire, and stores the outcome. AttachToBus subscribes SyncTailoredOffers to the trigger
 * events built from TriggerConfiguration, and subscribes to logout. A sync calls the
 * recommendations service under a timeout. On error it maps the error to a status and publishes a
 * failure event; on success with eligibilities it saves a TailoredNewBusinessOffers record and
 * publishes a success event. The shared _syncStatus field gates repeats: once Completed, later
 * triggers skip the sync until a logout resets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.NewBusinessOffers;
using Bellalin.Mobile.Models.Recommendations;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Recommendations.Retrieve;

namespace Bellalin.Mobile.Behaviors.TailoredOffers
{
    public class TailoredOfferSyncBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// Passed unchanged to GetCustomerRecommendations on every sync.
        /// </summary>
        private const int MaximumTailoredOffersRequest = 25;
        private IDisposable _logoutSuccessToken;
        private IDisposable _performSyncSubscriptionToken;
        /// <summary>
        /// Only Completed makes SyncTailoredOffers return early. Any other value, Syncing included,
        /// lets a new sync start.
        /// </summary>
        private TailoredOffersSyncStatus _syncStatus;
        /// <summary>
        /// Replaced on each sync and set to null once the service call returns.
        /// </summary>
        private CancellationTokenSource _tailoredOffersSyncTokenSource;
        private readonly IBackgroundBehaviorTriggerBuilder _triggerBuilder;
        private readonly IRuntimeEventFilter _eventFilter;
        private readonly IBasicRepository<TailoredNewBusinessOffers> _tailoredNewBusinessOffersRepository;
        private readonly ServerConfiguration _serverConfig;
        private readonly IUserRecommendationsService _userRecommendationsService;
        private readonly IEventBusPublisher _eventPublisher;

        /// <summary>
        /// Set through the InjectInto attribute rather than the constructor. AttachToBus reads it
        /// to build the triggers, so it must be set before attaching.
        /// </summary>
        [InjectInto("TailoredOfferSyncBackgroundBehavior")]
        public BackgroundBehaviorTriggerConfiguration TriggerConfiguration { get; set; }

        /// <summary>
        /// Keyed by exact error type, so an unlisted type becomes Unknown in
        /// ProcessCustomerRecommendations. NotAuthenticatedServiceError counts as a server error,
        /// not an authentication failure.
        /// </summary>
        private readonly IDictionary<Type, TailoredOffersSyncStatus> _retrievalErrorToOfferSyncStatus =
            new Dictionary<Type, TailoredOffersSyncStatus>
            {
                {typeof(NotAuthenticatedServiceError), TailoredOffersSyncStatus.FailedServerError},
                {typeof(UnknownConnectionServiceError), TailoredOffersSyncStatus.FailedTimeout},
                {typeof(ConnectionServiceError), TailoredOffersSyncStatus.FailedTimeout},
                {typeof(NoInternetConnectionServiceError), TailoredOffersSyncStatus.FailedNoConnection},
                {typeof(TimeOutServiceError), TailoredOffersSyncStatus.FailedTimeout},
                {typeof(ParseServiceError), TailoredOffersSyncStatus.FailedServerError},
                {typeof(InvalidServerResponseServiceError), TailoredOffersSyncStatus.FailedServerError}
            };

        public TailoredOfferSyncBackgroundBehavior(IBackgroundBehaviorTriggerBuilder triggerBuilder,
            IRuntimeEventFilter eventFilter,
            IBasicRepository<TailoredNewBusinessOffers> tailoredOffersRepository,
            ServerConfiguration serverConfig,
            IUserRecommendationsService userRecommendationsService,
            IEventBusPublisher eventPublisher)
        {
            _triggerBuilder = triggerBuilder;
            _eventFilter = eventFilter;
            _tailoredNewBusinessOffersRepository = tailoredOffersRepository;
            _serverConfig = serverConfig;
            _userRecommendationsService = userRecommendationsService;
            _eventPublisher = eventPublisher;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            _logoutSuccessToken = eventBus.Connect<LogoutSuccessEvent>(LogoutSuccessEvent);
            var triggers = _triggerBuilder.BuildTriggerEvents(TriggerConfiguration);
            // Each matching trigger event runs SyncTailoredOffers asynchronously.
            _performSyncSubscriptionToken = _eventFilter.ConnectToEventsThatMatchAsync(eventBus, triggers,
                SyncTailoredOffers);
        }

        private async Task SyncTailoredOffers()
        {
            // Don't try sync if we already have it synced this session
            if (_syncStatus == TailoredOffersSyncStatus.Completed) return;

            _syncStatus = TailoredOffersSyncStatus.Syncing;

            // The timeout comes from server config. For example, a DefaultTimeoutSeconds of 30
            // cancels this token 30 seconds after it is created.
            _tailoredOffersSyncTokenSource =
                new CancellationTokenSource(TimeSpan.FromSeconds(_serverConfig.Api.DefaultTimeoutSeconds));
            var result = await _userRecommendationsService.GetCustomerRecommendations(MaximumTailoredOffersRequest,
                _tailoredOffersSyncTokenSource.Token);
            _tailoredOffersSyncTokenSource = null;

            // If the service call throws, this line is never reached and the status stays Syncing.
            _syncStatus = ProcessCustomerRecommendations(result);
        }

        private TailoredOffersSyncStatus ProcessCustomerRecommendations(ServiceResult<UserRecommendationsResult> result)
        {
            TailoredOffersSyncStatus syncOutcome;

            // An error takes precedence: its mapped status is used, and a failure event is
            // published before any data is looked at.
            if (result.Error != null)
            {
                syncOutcome =
                    _retrievalErrorToOfferSyncStatus.GetValueOrDefault(result.Error.GetType(),
                        TailoredOffersSyncStatus.Unknown);

                PublishSyncFailedEvent(syncOutcome);
            }
            else
            {
                syncOutcome = TailoredOffersSyncStatus.Completed;
            }

            // Success with null data or no eligibilities still returns Completed, without saving
            // or publishing anything. Later triggers then skip the sync until logout.
            if (syncOutcome == TailoredOffersSyncStatus.Completed && result.ResultData?.Eligibilities.IsNotNullOrEmpty() == true)
            {
                var marketingEligibility = new TailoredNewBusinessOffers
                {
                    MarketingPreferenceState = result.ResultData.Eligibilities.SingleOrDefault(e => e.Type.Equals(EligibilityType.Marketing))
                                                   ?.IsEligible == true
                                                   ? MarketingPreferenceState.OptIn
                                                   : MarketingPreferenceState.OptOut,
                    TailoredRecommendations = result.ResultData?.Recommendations,
                    InTheMarketRecommendations = result.ResultData?.InTheMarketRecommendations

                };

                _tailoredNewBusinessOffersRepository.Update(marketingEligibility);
                // The success event carries the same record that was just passed to the
                // repository.
                _eventPublisher.PublishEvent(new TailoredOfferSyncSuccessEvent(marketingEligibility));
            }
            return syncOutcome;
        }

        private void PublishSyncFailedEvent(TailoredOffersSyncStatus tailoredOffersSyncStatus)
        {
            TailoredOfferSyncError tailoredOfferSyncError;
            // For example, FailedTimeout becomes Timeout. Unknown, or any status not listed, falls
            // through to Unknown.
            switch (tailoredOffersSyncStatus)
            {
                case TailoredOffersSyncStatus.FailedNoConnection:
                    tailoredOfferSyncError = TailoredOfferSyncError.NoConnection;
                    break;
                case TailoredOffersSyncStatus.FailedServerError:
                    tailoredOfferSyncError = TailoredOfferSyncError.ServerError;
                    break;
                case TailoredOffersSyncStatus.FailedTimeout:
                    tailoredOfferSyncError = TailoredOfferSyncError.Timeout;
                    break;
                default:
                    tailoredOfferSyncError = TailoredOfferSyncError.Unknown;
                    break;
            }
            _eventPublisher.PublishEvent(new TailoredOfferSyncErrorEvent(tailoredOfferSyncError));
        }

        private void LogoutSuccessEvent(LogoutSuccessEvent logoutSuccessEvent)
        {
            // Moving off Completed lets the next trigger after logout fetch offers again.
            _syncStatus = TailoredOffersSyncStatus.Unknown;
        }
    }
}
