/*
 * Checks the event bus from the bus module: delivery by event type, unsubscribing, sequential
 * async handling and isolation of a failing handler. CreateBus resolves both interfaces from one
 * container, so an event published through the publisher reaches handlers connected on the bus.
 * Events are a small Started class carrying a number, and handlers record that number so the tests
 * can compare order and count.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Xunit;
using BusModule = Bellalin.Mobile.Application.Support.Bus.Injection.Module.Module;

namespace Midlife.Tests.Foundation
{
    public class EventBusTests
    {
        /// <summary>
        /// Private, so within these tests only handlers for Started or object can match it.
        /// </summary>
        private sealed class Started
        {
            public Started(int number) => Number = number;

            public int Number { get; }
        }

        private static (IEventBus Bus, IEventBusPublisher Publisher) CreateBus()
        {
            var container = new AutofacAppContainer();
            new BusModule().RegisterWithContainer(container);
            return (container.Resolve<IEventBus>(), container.Resolve<IEventBusPublisher>());
        }

        [Fact]
        public void PublishedEventReachesTheHandlersConnectedForItsType()
        {
            var (bus, publisher) = CreateBus();
            var received = new List<int>();
            var receivedAsObject = new List<object>();
            var receivedAsString = new List<string>();
            // Handlers for Started and for object each receive the one Started event, and the
            // string handler receives nothing, so delivery follows the event's assignable types.
            bus.Connect<Started>(e => received.Add(e.Number));
            bus.Connect<object>(receivedAsObject.Add);
            bus.Connect<string>(receivedAsString.Add);

            publisher.PublishEvent(new Started(7));

            Assert.Equal(new[] { 7 }, received);
            Assert.Single(receivedAsObject);
            Assert.Empty(receivedAsString);
        }

        [Fact]
        public void DisposedSubscriptionReceivesNoMoreEvents()
        {
            var (bus, publisher) = CreateBus();
            var received = new List<int>();
            // Connect returns a disposable subscription, and disposing it is what disconnects the
            // handler.
            var subscription = bus.Connect<Started>(e => received.Add(e.Number));

            publisher.PublishEvent(new Started(1));
            subscription.Dispose();
            // Published after Dispose, so received must stay [1].
            publisher.PublishEvent(new Started(2));

            Assert.Equal(new[] { 1 }, received);
        }

        [Fact]
        public async Task AsyncSequenceHandlesEventsOneAtATimeInPublishingOrder()
        {
            var (bus, publisher) = CreateBus();
            var handled = new List<int>();
            var running = 0;
            var overlapped = false;
            var allHandled = new TaskCompletionSource<bool>();
            // running counts handlers in flight, and overlapped records whether it ever went above
            // one.
            bus.ConnectAsyncSequence<Started>(async e =>
            {
                overlapped |= ++running > 1;
                // The first event takes longest, so a handler run in parallel would finish last.
                await Task.Delay(e.Number == 1 ? 150 : 10);
                handled.Add(e.Number);
                running--;
                if (handled.Count == 3)
                {
                    allHandled.SetResult(true);
                }
            });

            // The three events are published back to back; had the handlers run in parallel, the
            // 10 ms ones would finish first, giving 2, 3, 1.
            publisher.PublishEvent(new Started(1));
            publisher.PublishEvent(new Started(2));
            publisher.PublishEvent(new Started(3));

            // The 5000 ms delay bounds the wait, and Same fails if the timeout task finishes
            // first.
            Assert.Same(allHandled.Task, await Task.WhenAny(allHandled.Task, Task.Delay(5000)));
            Assert.Equal(new[] { 1, 2, 3 }, handled);
            Assert.False(overlapped);
        }

        [Fact]
        public void FailingHandlerDoesNotStopDeliveryToTheOthers()
        {
            var (bus, publisher) = CreateBus();
            var received = new List<int>();
            // The first handler throws, yet the second still records 5, and no exception reaches
            // PublishEvent or the test would fail.
            bus.Connect<Started>(e => throw new InvalidOperationException("handler failed"));
            bus.Connect<Started>(e => received.Add(e.Number));

            publisher.PublishEvent(new Started(5));

            Assert.Equal(new[] { 5 }, received);
        }
    }
}
