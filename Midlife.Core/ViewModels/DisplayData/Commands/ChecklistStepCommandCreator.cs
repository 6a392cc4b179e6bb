/*
 * Turns a checklist step action into a command. The command reports the action's analytics tag and
 * then opens the action's URL through the web navigator's internal opener.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class ChecklistStepCommandCreator : IChecklistStepCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IWebNavigator _webNavigator;

        public ChecklistStepCommandCreator(
            IAnalyticsTracker analyticsTracker,
            IWebNavigator webNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _webNavigator = webNavigator;
        }

        public IAsyncCommand CreateActionCommand(ChecklistStepAction stepAction)
        {
            // The step action object itself is captured, so its tag and URL are read each time the
            // command runs rather than when it is created.
            return new NonMvvmCrossAsyncCommand(() =>
            {
                _analyticsTracker.ReportUserAction(stepAction.ActionTag);
                _webNavigator.OpenUrlInternally(stepAction.Url);

                return System.Threading.Tasks.Task.CompletedTask;
            });
        }
    }
}
