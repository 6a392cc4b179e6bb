/*
 * Runs a group account sync each time a ProductsRetrievalCompletedEvent arrives on the bus, then
 * announces GroupAccountsRetrievalCompletedEvent. AttachToBus must be called first to store the
 * bus and subscribe. The handler drops its subscription while it works and tries once immediately.
 * On failure it retries through the delayed task dispatcher, doubling the delay until the sync
 * succeeds, the delay passes the configured maximum, or the token is cancelled. After a failed run
 * it aborts the sync, and on every path it subscribes again.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public class GroupAccountSyncBackgroundBehavior : IBackgroundBehavior
    {
        private IEventBus _eventBus;
        private IDisposable _performSyncSubscriptionToken;

        private readonly IGroupAccountSynchronizer _groupAccountSynchronizer;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly IDelayedTaskDispatcher _delayedTaskDispatcher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;

        public GroupAccountSyncBackgroundBehavior(IGroupAccountSynchronizer groupAccountSynchronizer, IEventBusPublisher eventPublisher, IDelayedTaskDispatcher delayedTaskDispatcher, ICancellationTokenSourceProvider cancellationTokenSourceProvider, ServerConfiguration serverConfig)
        {
            _groupAccountSynchronizer = groupAccountSynchronizer;
            _eventPublisher = eventPublisher;
            _delayedTaskDispatcher = delayedTaskDispatcher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            _eventBus = eventBus;
            RegisterForSyncEvent();
        }

        private void RegisterForSyncEvent()
        {
            _performSyncSubscriptionToken = 
                _eventBus.ConnectAsyncSequence<ProductsRetrievalCompletedEvent>(OnMatchingEvent);
        }

        private async Task OnMatchingEvent(ProductsRetrievalCompletedEvent productsRetrievalCompletedEvent)
        {
            // Unsubscribing first means events raised during the sync are not handled; both exit
            // paths subscribe again.
            _performSyncSubscriptionToken.TryDispose();
            
            var syncResult = await _groupAccountSynchronizer.SyncGroupAccounts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds);

            if (syncResult)
            {
                _eventPublisher.PublishEvent(new GroupAccountsRetrievalCompletedEvent());
                RegisterForSyncEvent();
                return;
            }

            using (var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var delay = _serverConfig.Api.ExponentialRetryInitialMilliseconds;
                // With an initial 500 and a max of 4000, retries wait 500, 1000, 2000 and 4000 ms;
                // the delay then becomes 8000 and the loop ends.
                while (delay <= _serverConfig.Api.ExponentialRetryMaxMilliseconds && !syncResult &&
                       !cts.IsCancellationRequested)
                {
                    syncResult = await _delayedTaskDispatcher.Dispatch(delay, cts.Token, _groupAccountSynchronizer.SyncGroupAccounts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds));
                    delay *= 2;
                }

                if (!syncResult)
                {
                    await _groupAccountSynchronizer.AbortSync();
                }

                // Published whether the sync succeeded or was aborted, so listeners learn the run
                // has finished.
                _eventPublisher.PublishEvent(new GroupAccountsRetrievalCompletedEvent());
            }

            RegisterForSyncEvent();
        }
    }
}
