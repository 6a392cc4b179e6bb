/*
 * Creates the continue command shown at the end of each quiz section. When run, it reports the tag
 * and branches on IsEndOfQuiz. At the end of the quiz, it awaits FinalizeResult and then opens the
 * results page with loading shown. Otherwise, it opens the question page for the next section.
 * Both branches use NavigateToAndPop, and the navigation data object is captured when the command
 * is created.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class QuizSectionEndCommandCreator : IQuizSectionEndCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IQuizResultBehavior _quizResultBehavior;
        private readonly ISimpleNavigator _simpleNavigator;

        public QuizSectionEndCommandCreator(IAnalyticsTracker analyticsTracker, IQuizResultBehavior quizResultBehavior, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _quizResultBehavior = quizResultBehavior;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateContinueCommand(QuizSectionEndNavigationData sectionEndNavigationData, string analyticsTag)
        {
            Task NavigationDelegate() => PerformContinue(sectionEndNavigationData, analyticsTag);
            return new NonMvvmCrossAsyncCommand(NavigationDelegate);
        }

        private async Task PerformContinue(QuizSectionEndNavigationData sectionEndNavigationData, string analyticsTag)
        {
            _analyticsTracker.ReportUserAction(analyticsTag);

            if (sectionEndNavigationData.IsEndOfQuiz)
            {
                // Finalizing completes before navigation starts. If FinalizeResult throws, the
                // exception leaves PerformContinue and no navigation happens.
                await _quizResultBehavior.FinalizeResult();

                var navigationData = new QuizResultsNavigationData { ShouldShowLoading = true };
                _simpleNavigator.NavigateToAndPop<QuizResultsViewModel>(navigationData.EncodeIntoDictionary());
            }
            else
            {
                NavigateToNextQuestion(sectionEndNavigationData);
            }
        }

        private void NavigateToNextQuestion(QuizSectionEndNavigationData sectionEndNavigationData)
        {
            // For example, at the end of section 2 of 4, the question page receives CurrentSection
            // 3 and TotalNumberOfSections 4; the total is copied unchanged.
            var navigationData = new QuizQuestionNavigationData
            {
                CurrentSection = sectionEndNavigationData.CurrentSection + 1,
                TotalNumberOfSections = sectionEndNavigationData.TotalNumberOfSections
            };

            _simpleNavigator.NavigateToAndPop<QuizQuestionViewModel>(navigationData.EncodeIntoDictionary());
        }
    }
}
