/*
 * Creates the command a quiz card runs to begin the quiz. When run, it reports the supplied tag as
 * a user action and opens QuizIntroViewModel. The local delegate captures the tag for the command,
 * and the returned task is already complete, so nothing is awaited after navigation is requested.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class QuizCardCommandCreator : IQuizCardCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public QuizCardCommandCreator(IAnalyticsTracker analyticsTracker, ISimpleNavigator simpleNavigator)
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
            _simpleNavigator.NavigateTo<QuizIntroViewModel>();
            return Task.CompletedTask;
        }
    }
}
