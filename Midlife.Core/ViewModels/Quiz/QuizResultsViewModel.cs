/*
 * Shows the quiz results screen. SetUp reads the navigation data and either shows the results at
 * once or first sets a loading state, reports the loading page to analytics and starts a
 * two-second countdown with ShowQuizResults as its callback. ShowQuizResults clears the loading
 * state, loads the stored score and content, reports the results page tag and maps the score into
 * the page elements.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Timer;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.Quiz
{
    public class QuizResultsViewModel : BaseViewModel
    {
        /// <summary>
        /// Length of the loading state, 2000 ms being two seconds, used only when the navigation
        /// data asks for loading.
        /// </summary>
        private const int ResultsLoadingDelayInMilliseconds = 2000;

        private string _pageTitle;
        private bool _isLoading;
        private IList<ElementViewModel> _elements;

        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ICountdownTimer _countdownTimer;
        private readonly IBasicRepository<QuizResultScore> _scoreRepository;
        private readonly IQuizResultElementsMapper _quizResultElementsMapper;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;

        public string PageTitle
        {
            get => _pageTitle;
            private set => SetProperty(ref _pageTitle, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public IList<ElementViewModel> Elements
        {
            get => _elements;
            private set => SetProperty(ref _elements, value);
        }

        public QuizResultsViewModel(IAnalyticsTracker analyticsTracker, 
            ICountdownTimer countdownTimer,
            IBasicRepository<QuizResultScore> scoreRepository, 
            IQuizResultElementsMapper quizResultElementsMapper, 
            IBasicRepository<MidlifeContent> midlifeContentRepository)
        {
            _analyticsTracker = analyticsTracker;
            _countdownTimer = countdownTimer;
            _scoreRepository = scoreRepository;
            _quizResultElementsMapper = quizResultElementsMapper;
            _midlifeContentRepository = midlifeContentRepository;
        }

        public async Task SetUp()
        {
            var navigationData = GetNavigationContext<QuizResultsNavigationData>();

            if (navigationData.ShouldShowLoading)
            {
                IsLoading = true;
                _analyticsTracker.ReportAppState(QuizTags.QuizResultsLoadingPageTag);
                // The countdown is given ShowQuizResults as its callback, so in this branch the
                // results are filled in from there rather than from SetUp.
                _countdownTimer.Start(ResultsLoadingDelayInMilliseconds, ShowQuizResults);
            }
            else
            {
                await ShowQuizResults();
            }
        }

        private async Task ShowQuizResults()
        {
            // Loading is cleared first, so the results page shows while the score and content are
            // still being read.
            IsLoading = false;

            var quizResult = await _scoreRepository.Get<QuizResultScore>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();

            _analyticsTracker.ReportAppState(midlifeContent.Quiz.Results.PageTag);

            PageTitle = midlifeContent.Quiz.Results.PageTitle;
            // The mapper takes both the stored score and the results content, and its awaited
            // output replaces the element list in a single assignment.
            Elements = await _quizResultElementsMapper.GetElements(quizResult, midlifeContent.Quiz.Results);
        }
    }
}
