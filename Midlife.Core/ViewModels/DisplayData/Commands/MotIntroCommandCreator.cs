/*
 * Creates the command for the MotIntro entry point. When run, it reports the given analytics tag
 * as a user action and then navigates to MotIntroDetailViewModel with plain NavigateTo. The lambda
 * captures the tag, so each created command reports the tag it was made with.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.Checklist;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class MotIntroCommandCreator : IMotIntroCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public MotIntroCommandCreator(IAnalyticsTracker analyticsTracker, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateIntroCommand(string analyticsTag) => new NonMvvmCrossAsyncCommand(() =>
        {
            _analyticsTracker.ReportUserAction(analyticsTag);
            _simpleNavigator.NavigateTo<MotIntroDetailViewModel>();

            return Task.CompletedTask;
        });
    }
}
