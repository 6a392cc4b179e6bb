/*
 * Creates the "find out more" command for a checklist card. When it runs, the command reports the
 * analytics tag and then navigates to the checklist step screen. The checklist id, step id and
 * source screen name go along as encoded navigation data. The work is synchronous, so the command
 * returns a task that has already completed.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Checklist;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class ChecklistCardCommandCreator : IChecklistCardCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public ChecklistCardCommandCreator(
            IAnalyticsTracker analyticsTracker,
            ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateFindOutMoreCommand(
            string checklistId,
            string stepId,
            string journeySourceViewModel,
            string analyticsTag)
        {
            return new NonMvvmCrossAsyncCommand(() =>
            {
                _analyticsTracker.ReportUserAction(analyticsTag);

                // The ids are captured when the command is created, so every run of this command
                // opens the same checklist step.
                ChecklistStepNavigationData navigationData = new ChecklistStepNavigationData
                {
                    ChecklistId = checklistId,
                    StepId = stepId,
                    JourneySourceViewModel = journeySourceViewModel
                };
                _simpleNavigator.NavigateTo<ChecklistStepViewModel>(navigationData.EncodeIntoDictionary());

                return System.Threading.Tasks.Task.CompletedTask;
            });
        }
    }
}
