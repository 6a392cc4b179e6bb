/*
 * Creates the "see all" command for the checklist section. When it runs, it reports the given
 * analytics tag and then navigates to the checklist overview screen without any navigation data.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Checklist;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class ChecklistCommandCreator : IChecklistCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public ChecklistCommandCreator(
            IAnalyticsTracker analyticsTracker,
            ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateSeeAllCommand(string analyticsTag)
        {
            return new NonMvvmCrossAsyncCommand(() =>
            {
                _analyticsTracker.ReportUserAction(analyticsTag);
                _simpleNavigator.NavigateTo<ChecklistOverviewViewModel>();

                // Nothing is awaited, so a completed task is returned to meet the async command
                // contract.
                return System.Threading.Tasks.Task.CompletedTask;
            });
        }
    }
}
