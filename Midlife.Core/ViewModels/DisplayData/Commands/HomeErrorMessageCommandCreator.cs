/*
 * Builds the try-again command for the home screen error message. Running it reports a fixed
 * analytics tag and publishes a content retrieval request on the event bus, which leaves the
 * actual reload to whatever handles that event.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Models.Events;
using Midlife.Core.StringResources.Analytics;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class HomeErrorMessageCommandCreator : IHomeErrorMessageCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IEventBusPublisher _eventBusPublisher;

        public HomeErrorMessageCommandCreator(
            IAnalyticsTracker analyticsTracker,
            IEventBusPublisher eventBusPublisher)
        {
            _analyticsTracker = analyticsTracker;
            _eventBusPublisher = eventBusPublisher;
        }

        public IAsyncCommand CreateErrorCommand()
        {
            return new NonMvvmCrossAsyncCommand(() =>
            {
                _analyticsTracker.ReportUserAction(HomeTags.HomeErrorTryAgainActionTag);
                // The command does not wait for any result of the request and returns a completed
                // task right after publishing.
                _eventBusPublisher.PublishEvent(new ContentRetrievalRequestEvent());

                return System.Threading.Tasks.Task.CompletedTask;
            });
        }
    }
}
