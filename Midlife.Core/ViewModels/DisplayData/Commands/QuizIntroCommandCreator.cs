/*
 * Creates the quiz intro's continue command, which reports its tag and then moves to
 * AgeSelectionViewModel through NavigateToAndPop. It takes the same step as the start quiz command
 * on the MotIntro detail page, so both routes reach age selection the same way.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class QuizIntroCommandCreator : IQuizIntroCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public QuizIntroCommandCreator(IAnalyticsTracker analyticsTracker, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateContinueCommand(string analyticsTag)
            => new NonMvvmCrossAsyncCommand(() => PerformContinue(analyticsTag));

        /// <summary>
        /// The lambda captures the tag, so every run of one command reports the same tag.
        /// </summary>
        private Task PerformContinue(string analyticsTag)
        {
            _analyticsTracker.ReportUserAction(analyticsTag);
            _simpleNavigator.NavigateToAndPop<AgeSelectionViewModel>();

            return Task.CompletedTask;
        }
    }
}
