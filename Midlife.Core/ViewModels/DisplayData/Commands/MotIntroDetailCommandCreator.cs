/*
 * Creates the start quiz command on the MotIntro detail page. The local function
 * NavigationDelegate captures the tag and defers to NavigateToStartQuiz, which reports the tag and
 * then opens AgeSelectionViewModel. This is the same target that QuizIntroCommandCreator's
 * continue command reaches.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class MotIntroDetailCommandCreator : IMotIntroDetailCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public MotIntroDetailCommandCreator(IAnalyticsTracker analyticsTracker, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateStartQuizCommand(string analyticsTag)
        {
            Task NavigationDelegate() => NavigateToStartQuiz(analyticsTag);
            return new NonMvvmCrossAsyncCommand(NavigationDelegate);
        }

        private Task NavigateToStartQuiz(string analyticsTag)
        {
            _analyticsTracker.ReportUserAction(analyticsTag);
            // Uses NavigateToAndPop rather than the plain NavigateTo used by the quiz card
            // command, so the detail page is handled differently on the navigation stack.
            _simpleNavigator.NavigateToAndPop<AgeSelectionViewModel>();

            return Task.CompletedTask;
        }
    }
}
