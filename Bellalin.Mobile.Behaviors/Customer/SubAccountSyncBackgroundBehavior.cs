/*
 * Runs the sub-account sync after platform account retrieval succeeds, retrying with doubling
 * delays and falling back to AbortSync if every attempt fails. A SubAccountsSyncCompletedEvent is
 * always published at the end, including when account retrieval itself failed. The semaphore lets
 * only one sync run at a time. Both bus subscriptions are kept in a CompositeDisposable that
 * Dispose releases.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public class SubAccountSyncBackgroundBehavior : IBackgroundBehavior
    {
        [InjectInto(nameof(SubAccountSyncBackgroundBehavior))]
        public BackgroundBehaviorTriggerConfiguration TriggerConfiguration { get; set; }
        
        /// <summary>
        /// Property-injected and used by both handlers, so it must be set before either event
        /// arrives.
        /// </summary>
        [InjectInto]
        public IEventBusPublisher EventBusPublisher { get; set; }
        
        private IEventBus _eventBus;

        /// <summary>
        /// Holds the sub-account synchronizer, despite its field name.
        /// </summary>
        private readonly ISubAccountSynchronizer _productSynchronizer;
        private readonly IDelayedTaskDispatcher _delayedTaskDispatcher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfig;
        
        /// <summary>
        /// Allows a single holder. Wait blocks synchronously, so a second success event blocks its
        /// thread until the first sync releases.
        /// </summary>
        private readonly SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private readonly CompositeDisposable _eventBusSubscriptions = new CompositeDisposable();
        
        public SubAccountSyncBackgroundBehavior(ISubAccountSynchronizer productSynchronizer,
            IDelayedTaskDispatcher delayedTaskDispatcher,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _productSynchronizer = productSynchronizer;
            _delayedTaskDispatcher = delayedTaskDispatcher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
           _eventBus = eventBus;
            RegisterForSyncEvent();
        }

        /// <summary>
        /// Disposing ends both bus subscriptions made in RegisterForSyncEvent.
        /// </summary>
        public void Dispose()
        {
            _eventBusSubscriptions.Dispose();
        }
        
        private void RegisterForSyncEvent()
        {
            _eventBus.ConnectAsyncSequence<PlatformAccountRetrievalSuccessEvent>(OnMatchingEvent)
                .DisposeWith(_eventBusSubscriptions);
            // The failure handler is connected synchronously and does not take the semaphore.
            _eventBus.Connect<PlatformAccountRetrievalFailedEvent>(OnFailedMatchingEvent)
                .DisposeWith(_eventBusSubscriptions);
        }
        
        private async Task OnMatchingEvent(PlatformAccountRetrievalSuccessEvent obj)
        {
            semaphore.Wait();
            
            try
            {
                var syncResult = await _productSynchronizer.SyncSubAccounts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds).ConfigureAwait(false);

                if (!syncResult)
                {
                    using var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(0);
                    // Each retry doubles the delay until it passes
                    // ExponentialRetryMaxMilliseconds. With an initial 500 and a maximum 4000, the
                    // delays are 500, 1000, 2000 and 4000, giving four retries; 8000 ends the
                    // loop.
                    int delay = _serverConfig.Api.ExponentialRetryInitialMilliseconds;

                    while (delay <= _serverConfig.Api.ExponentialRetryMaxMilliseconds && !syncResult &&
                           !cts.IsCancellationRequested)
                    {
                        // SyncSubAccounts is called while the arguments are evaluated, so it
                        // starts before Dispatch receives the task. Its result is whatever the
                        // task returned by Dispatch yields.
                        syncResult = await _delayedTaskDispatcher.Dispatch(delay, cts.Token,
                            _productSynchronizer.SyncSubAccounts(_serverConfig.Api.CustomerRetrievalTimeoutSeconds)).ConfigureAwait(false);
                        delay *= 2;
                    }
                    
                    if (!syncResult)
                    {
                        // Reached only when the first attempt and every retry fail. AbortSync
                        // flags every customer product as synchronized.
                        await _productSynchronizer.AbortSync().ConfigureAwait(false);
                    }
                }
            }
            finally
            {
                // The finally block publishes completion and releases the semaphore even if a sync
                // throws. Without the release, every later success event would block at Wait.
                EventBusPublisher.PublishEvent(new SubAccountsSyncCompletedEvent());
                semaphore.Release();
            }
        }
        
        /// <summary>
        /// Signals completion so anything waiting for SubAccountsSyncCompletedEvent also proceeds
        /// when account retrieval fails.
        /// </summary>
        private void OnFailedMatchingEvent(PlatformAccountRetrievalFailedEvent a)
        {
            // even when account retrieval fails we still signal that the sub account sync has completed
            EventBusPublisher.PublishEvent(new SubAccountsSyncCompletedEvent());
        }
    }
}
