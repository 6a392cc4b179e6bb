/*
 * Creates the two commands shown at the end of a checklist. The onward journey command reports its
 * tag and then navigates to age selection with the navigate-and-pop call. The finish command
 * reports its tag and then pops the current screen. Both run synchronously and return a task that
 * has already completed.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class ChecklistEndCommandCreator : IChecklistEndCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public ChecklistEndCommandCreator(
            IAnalyticsTracker analyticsTracker,
            ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand GetOnwardJourneyCommand(string actionTag)
        {
            return new NonMvvmCrossAsyncCommand(() => PerformOnwardJourney(actionTag));
        }

        public IAsyncCommand GetFinishCommand(string actionTag, string journeySourceViewModel)
        {
            return new NonMvvmCrossAsyncCommand(() => PerformFinish(actionTag, journeySourceViewModel));
        }

        private System.Threading.Tasks.Task PerformOnwardJourney(string actionTag)
        {
            // In both commands analytics is reported before navigation, so the tag is sent even if
            // the navigation call fails.
            _analyticsTracker.ReportUserAction(actionTag);
            _simpleNavigator.NavigateToAndPop<AgeSelectionViewModel>();

            return System.Threading.Tasks.Task.CompletedTask;
        }

        private System.Threading.Tasks.Task PerformFinish(string actionTag, string journeySourceViewModel)
        {
            _analyticsTracker.ReportUserAction(actionTag);
            // Finishing only pops the current screen and does not navigate to any named screen.
            _simpleNavigator.Pop();

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
