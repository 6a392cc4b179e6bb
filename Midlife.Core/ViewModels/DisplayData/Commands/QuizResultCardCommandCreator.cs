/*
 * Creates the two commands on the quiz result card. The view results command reports the tag and
 * opens QuizResultsViewModel with navigation data encoded into a dictionary. The retake command
 * reports the tag and opens AgeSelectionViewModel so the quiz starts again. Both commands use
 * plain NavigateTo and return completed tasks.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class QuizResultCardCommandCreator : IQuizResultCardCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ISimpleNavigator _simpleNavigator;

        public QuizResultCardCommandCreator(IAnalyticsTracker analyticsTracker, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _simpleNavigator = simpleNavigator;
        }

        public IAsyncCommand CreateViewResultsCommand(string analyticsTag) =>
            new NonMvvmCrossAsyncCommand(() => PerformViewResults(analyticsTag));

        public IAsyncCommand CreateRetakeQuizCommand(string analyticsTag) =>
            new NonMvvmCrossAsyncCommand(() => PerformRetakeQuiz(analyticsTag));

        private Task PerformViewResults(string analyticsTag)
        {
            _analyticsTracker.ReportUserAction(analyticsTag);

            // ShouldShowLoading is false here, whereas QuizSectionEndCommandCreator sets it to
            // true after awaiting FinalizeResult at the end of a quiz.
            var navigationData = new QuizResultsNavigationData
            {
                ShouldShowLoading = false
            };

            // EncodeIntoDictionary turns the data object into the parameter dictionary that the
            // results view model receives.
            _simpleNavigator.NavigateTo<QuizResultsViewModel>(navigationData.EncodeIntoDictionary());
            return Task.CompletedTask;
        }

        private Task PerformRetakeQuiz(string analyticsTag)
        {
            _analyticsTracker.ReportUserAction(analyticsTag);
            _simpleNavigator.NavigateTo<AgeSelectionViewModel>();
            return Task.CompletedTask;
        }

    }
}
