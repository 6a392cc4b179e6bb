/*
 * Listens for trigger events built from the injected TriggerConfiguration, so that property must
 * be set before AttachToBus. On a match it drops the subscription and runs a product sync. While
 * failures remain, it retries with a doubling delay until that delay passes the configured
 * maximum. Products that still fail are aborted and reported one by one, then a completed event is
 * published and the subscription is made again.
 */
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Events;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public class ProductsSyncBackgroundBehavior : IBackgroundBehavior
    {
        private IEventBus _eventBus;
        private IDisposable _performSyncSubscriptionToken;

        private readonly IBackgroundBehaviorTriggerBuilder _triggerBuilder;
        private readonly IRuntimeEventFilter _eventFilter;
        private readonly IProductSynchronizer _productSynchronizer;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly IDelayedTaskDispatcher _delayedTaskDispatcher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        [InjectInto("ProductsSyncBackgroundBehavior")]
        public BackgroundBehaviorTriggerConfiguration TriggerConfiguration { get; set; }

        public ProductsSyncBackgroundBehavior(IBackgroundBehaviorTriggerBuilder triggerBuilder,
            IRuntimeEventFilter eventFilter,
            IProductSynchronizer productSynchronizer,
            IEventBusPublisher eventPublisher,
            IDelayedTaskDispatcher delayedTaskDispatcher,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _triggerBuilder = triggerBuilder;
            _eventFilter = eventFilter;
            _productSynchronizer = productSynchronizer;
            _eventPublisher = eventPublisher;
            _delayedTaskDispatcher = delayedTaskDispatcher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }


        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            _eventBus = eventBus;
            RegisterForSyncEvents();
        }

        private void RegisterForSyncEvents()
        {
            var triggerEvents = _triggerBuilder.BuildTriggerEvents(TriggerConfiguration);
            _performSyncSubscriptionToken = _eventFilter.ConnectToEventsThatMatchAsync(_eventBus, triggerEvents, OnMatchingEvent);
        }

        private async Task OnMatchingEvent()
        {
            // Dropping the subscription first keeps trigger events that arrive during the sync
            // from starting a second run. The subscription is made again at the end.
            _performSyncSubscriptionToken.TryDispose();

            var syncResult = await _productSynchronizer.SyncProducts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds);

            if (syncResult.SyncFailurePolicies.IsNullOrEmpty())
            {
                _eventPublisher.PublishEvent(new ProductsRetrievalCompletedEvent());
            }
            else
            {
                using (var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
                {
                    // The delay doubles after each attempt, and the loop stops once it is above
                    // the maximum. For example, an initial 500 and a maximum 4000 give waits of
                    // 500, 1000, 2000 and 4000, which is at most four retries. The loop also stops
                    // as soon as a retry leaves no failures.
                    var delay = _serverConfig.Api.ExponentialRetryInitialMilliseconds;
                    while (delay <= _serverConfig.Api.ExponentialRetryMaxMilliseconds && syncResult.SyncFailurePolicies.IsNotNullOrEmpty() && !cts.IsCancellationRequested)
                    {
                        // Each retry starts once the delay has passed and reads the customer
                        // again, so only products still not synchronized are fetched.
                        await _delayedTaskDispatcher.Dispatch(delay, cts.Token, Task.CompletedTask);
                        syncResult = await _productSynchronizer.SyncProducts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds);
                        delay *= 2;
                    }

                    // Only the last attempt's failures are reported as aborted. AbortSync itself
                    // flags every product still unsynchronized, including any that a timeout kept
                    // out of the failure list.
                    if (syncResult.SyncFailurePolicies.IsNotNullOrEmpty())
                    {
                        await _productSynchronizer.AbortSync();
                        foreach (var product in syncResult.SyncFailurePolicies)
                        {
                            _eventPublisher.PublishEvent(new ProductRetrievalAbortedEvent(product.SecurePolicyNumber));
                        }
                    }

                    // Published on this path whether or not the retries succeeded, just as on the
                    // path with no failures.
                    _eventPublisher.PublishEvent(new ProductsRetrievalCompletedEvent());
                }
            }
            // Subscribing again after the sync finishes lets the next matching trigger event start
            // a fresh run.
            RegisterForSyncEvents();
        }

    }
}
