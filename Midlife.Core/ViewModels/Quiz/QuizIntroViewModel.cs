/*
 * Loads the quiz intro for its screen. SetUp awaits the mapper's display data, reports that data's
 * page tag as an app state, and then assigns it to QuizIntro, whose setter notifies the view.
 * Because the tag comes from the mapped data, nothing is reported if mapping fails.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels.Quiz
{
    public class QuizIntroViewModel : BaseViewModel
    {
        private QuizIntroDisplayData _quizIntro;

        private readonly IQuizIntroDisplayDataMapper _quizIntroDisplayDataMapper;
        private readonly IAnalyticsTracker _analyticsTracker;

        public QuizIntroDisplayData QuizIntro
        {
            get => _quizIntro;
            private set => SetProperty(ref _quizIntro, value);
        }

        public QuizIntroViewModel(
            IQuizIntroDisplayDataMapper quizIntroDisplayDataMapper,
            IAnalyticsTracker analyticsTracker)
        {
            _quizIntroDisplayDataMapper = quizIntroDisplayDataMapper;
            _analyticsTracker = analyticsTracker;
        }

        public async Task SetUp()
        {
            var quizIntro = await _quizIntroDisplayDataMapper.GetDisplayData();
            _analyticsTracker.ReportAppState(quizIntro.PageTag);
            QuizIntro = quizIntro;
        }
    }
}
