/*
 * Keeps the bus's subscriptions in one list guarded by a lock. Connecting wraps a typed handler in
 * a Subscription that casts the event back. Publishing copies the matching subscriptions under the
 * lock and delivers to them outside it. Disposing a subscription flags it and takes it out of the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Bus
{
    /// <summary>
    /// In-process bus behind both IEventBus and IEventBusPublisher. A handler that throws is logged
    /// and does not stop delivery to the other handlers.
    /// </summary>
    public class EventBus : IEventBus, IEventBusPublisher
    {
        /// <summary>
        /// Held only to add, remove or copy subscriptions, never while a handler runs, so a slow
        /// handler does not hold up other threads that connect or publish.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public IDisposable Connect<TEvent>(Action<TEvent> handler)
        {
            Throw.IfNull(handler, nameof(handler));

            // The cast cannot fail, because PublishEvent hands a subscription only events for
            // which EventType.IsInstanceOfType is true.
            return Add(new Subscription(this, typeof(TEvent), evt => handler((TEvent)evt)));
        }

        public IDisposable ConnectAsyncSequence<TEvent>(Func<TEvent, Task> handler)
        {
            Throw.IfNull(handler, nameof(handler));

            // Each event is chained onto the task of the previous one, so the handler sees the
            // events of this subscription one after another, in publishing order.
            var sequenceLock = new object();
            // Starts completed, so the first event of the subscription runs at once; the closure
            // keeps it from one delivery to the next.
            var last = Task.CompletedTask;
            return Add(new Subscription(this, typeof(TEvent), evt =>
            {
                lock (sequenceLock)
                {
                    // Deliver returns once the continuation is queued on the thread pool. Unwrap
                    // makes last the handler's own task, so the next event waits for the handler
                    // to finish, not just for it to return its task.
                    last = last.ContinueWith(_ => RunAsync(() => handler((TEvent)evt)), TaskScheduler.Default).Unwrap();
                }
            }));
        }

        public void PublishEvent(object @event)
        {
            Throw.IfNull(@event, nameof(@event));

            List<Subscription> subscriptions;
            lock (_lockObject)
            {
                // A copy, so a handler that connects or disposes during delivery does not change
                // the list being walked; a subscription added meanwhile misses this event.
                subscriptions = _subscriptions.Where(s => s.EventType.IsInstanceOfType(@event)).ToList();
            }

            foreach (var subscription in subscriptions)
            {
                try
                {
                    subscription.Deliver(@event);
                }
                catch (System.Exception ex)
                {
                    Logger.Log($"Handler for {@event.GetType().Name} failed", ex);
                }
            }
        }

        private IDisposable Add(Subscription subscription)
        {
            lock (_lockObject)
            {
                _subscriptions.Add(subscription);
            }

            return subscription;
        }

        private void Remove(Subscription subscription)
        {
            lock (_lockObject)
            {
                // Subscription keeps reference equality, so only this instance is removed; a
                // second Dispose finds nothing to remove.
                _subscriptions.Remove(subscription);
            }
        }

        /// <summary>
        /// Catches both a handler that throws before returning and a faulted task, so a failure
        /// ends as a log line and last completes normally.
        /// </summary>
        private static async Task RunAsync(Func<Task> handler)
        {
            try
            {
                await handler();
            }
            catch (System.Exception ex)
            {
                Logger.Log("Asynchronous event handler failed", ex);
            }
        }

        private sealed class Subscription : IDisposable
        {
            private readonly EventBus _bus;
            private readonly Action<object> _deliver;
            private bool _disposed;

            public Subscription(EventBus bus, Type eventType, Action<object> deliver)
            {
                _bus = bus;
                EventType = eventType;
                _deliver = deliver;
            }

            public Type EventType { get; }

            public void Deliver(object @event)
            {
                if (!_disposed)
                {
                    _deliver(@event);
                }
            }

            public void Dispose()
            {
                // Set before removal, so a publish that already copied this subscription skips it
                // in Deliver.
                _disposed = true;
                _bus.Remove(this);
            }
        }
    }
}
