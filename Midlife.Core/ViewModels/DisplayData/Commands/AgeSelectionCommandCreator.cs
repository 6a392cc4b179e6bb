/*
 * Builds the command that takes the user from age selection into the quiz. When it runs, the
 * command reports the given tag to analytics. It then awaits quiz navigation data from the
 * injected creator and navigates to the quiz question screen with that data encoded as a
 * dictionary, using the navigate-and-pop call.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class AgeSelectionCommandCreator : IAgeSelectionCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IQuizQuestionNavigationDataCreator _quizQuestionNavigationDataCreator;
        private readonly ISimpleNavigator _simpleNavigator;

        public AgeSelectionCommandCreator(
            IAnalyticsTracker analyticsTracker,
            IQuizQuestionNavigationDataCreator quizQuestionNavigationDataCreator,
            ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _quizQuestionNavigationDataCreator = quizQuestionNavigationDataCreator;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateOnwardJourneyCommand(string actionTag)
        {
            return new NonMvvmCrossAsyncCommand(() => NavigateToQuiz(actionTag));
        }

        private async System.Threading.Tasks.Task NavigateToQuiz(string actionTag)
        {
            // Analytics is reported before the data is created, so the tag is sent even if
            // creating the navigation data throws.
            _analyticsTracker.ReportUserAction(actionTag);

            QuizQuestionNavigationData navigationData =
                await _quizQuestionNavigationDataCreator.CreateNavigationData();

            // Navigation waits until the navigation data is ready.
            _simpleNavigator.NavigateToAndPop<QuizQuestionViewModel>(navigationData.EncodeIntoDictionary());
        }
    }
}
