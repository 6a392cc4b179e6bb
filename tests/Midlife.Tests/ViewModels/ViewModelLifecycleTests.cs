/*
 * Checks how a screen view model and its operations use the event bus over their lifecycle.
 * PingListeningOperation subscribes to a private Pinged event through the base operation's
 * SubscribeToEvent, counts deliveries and completes FirstPing on the first one. The tests show
 * three things. An operation needs a containing screen before it may listen. Cleaning up that
 * screen stops further delivery. A screen publishes its appearing, interaction and
 * no-longer-visible stages, each tagged with its class name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.ViewModels.Operations;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.ViewModels.More;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class ViewModelLifecycleTests
    {
        private sealed class Pinged
        {
        }

        /// <summary>An operation that listens for one event, as screen operations do.</summary>
        private sealed class PingListeningOperation : BaseViewModelOperation
        {
            public int Pings { get; private set; }

            /// <summary>
            /// Lets a test await the first delivery instead of sleeping. TrySetResult does nothing
            /// on later pings instead of throwing.
            /// </summary>
            public TaskCompletionSource<bool> FirstPing { get; } = new TaskCompletionSource<bool>();

            public void Listen() => SubscribeToEvent<Pinged>(_ =>
            {
                Pings++;
                FirstPing.TrySetResult(true);
                return Task.CompletedTask;
            });
        }

        private static TermsOfUseViewModel CreateTermsOfUseScreen(ViewModelTestHost host) =>
            new TermsOfUseViewModel(host.Resolve<IAnalyticsTracker>(), host.Resolve<IEmbeddedHtmlOperation>(),
                host.Resolve<IHtmlContentCommandCreator>());

        [Fact]
        public async Task CleaningUpAScreenEndsTheEventSubscriptionsOfItsOperations()
        {
            var host = ViewModelTestHost.Start();
            var screen = CreateTermsOfUseScreen(host);
            // The operation is created with new, so its bus must be set by hand.
            var operation = new PingListeningOperation { EventBus = host.Resolve<IEventBus>() };
            operation.ContainingViewModel = screen;
            operation.Listen();
            var publisher = host.Resolve<IEventBusPublisher>();

            publisher.PublishEvent(new Pinged());
            // Waiting here shows the subscription was live before cleanup, so a final count of 1
            // means cleanup ended it, not that it never worked.
            await operation.FirstPing.Task.WaitAsync(TimeSpan.FromSeconds(5));
            screen.ViewWillBeCleanedUp();
            publisher.PublishEvent(new Pinged());
            // When delivery stops there is no event to wait for, so a short fixed delay gives a
            // stray second ping time to arrive before counting.
            await Task.Delay(200);

            Assert.Equal(1, operation.Pings);
        }

        [Fact]
        public void OperationCannotListenBeforeItHasAScreen()
        {
            var host = ViewModelTestHost.Start();
            var operation = new PingListeningOperation { EventBus = host.Resolve<IEventBus>() };

            // EventBus is set but ContainingViewModel is not, and that alone is expected to make
            // subscribing throw.
            Assert.Throws<InvalidOperationException>(() => operation.Listen());
        }

        [Fact]
        public void ScreenReportsItsLifecycleStagesOnTheEventBus()
        {
            var host = ViewModelTestHost.Start();
            var screen = CreateTermsOfUseScreen(host);
            var reported = new List<ViewLifeCycleEvent>();
            // The connection is disposed when the block ends, so only the three calls inside it
            // are recorded.
            using (host.Resolve<IEventBus>().Connect<ViewLifeCycleEvent>(reported.Add))
            {
                screen.ViewIsAppearing();
                screen.ViewHasReceivedInteraction();
                screen.ViewIsNoLongerVisible();
            }

            // The stages must arrive in the order the calls were made, not just all be present.
            Assert.Equal(new[] { ViewLifeCycleStage.Appearing, ViewLifeCycleStage.InteractionReceived, ViewLifeCycleStage.NoLongerVisible },
                reported.ConvertAll(e => e.ViewLifeCycleStage));
            Assert.All(reported, e => Assert.Equal(nameof(TermsOfUseViewModel), e.ViewModelName));
        }
    }
}
