/*
 * Shows the screen reached at the end of a quiz section or of the whole quiz. SetUp maps the
 * navigation data into display data and reports its page tag. Closing asks for confirmation first;
 * confirming marks user feedback as pending, saves it and pops the page.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources;
using Midlife.Core.Repositories.Models;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.Quiz
{
    public class QuizSectionEndViewModel : BaseViewModel
    {
        private QuizSectionEndDisplayData _sectionEndDisplayData;
        private readonly IQuizSectionEndDisplayDataMapper _quizSectionEndDisplayDataMapper;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ICommonCtaResources _commonCtaResources;
        private readonly IBasicRepository<UserFeedbackStatus> _userFeedbackStatusRepository;

        public QuizSectionEndDisplayData SectionEndDisplayData
        {
            get => _sectionEndDisplayData;
            private set => SetProperty(ref _sectionEndDisplayData, value);
        }

        /// <summary>
        /// Expression-bodied, so each read of the property creates a new command instance.
        /// </summary>
        public IAsyncCommand CloseCommand => new NonMvvmCrossAsyncCommand(PerformClose);

        public QuizSectionEndViewModel(IQuizSectionEndDisplayDataMapper quizSectionEndDisplayDataMapper,
            IAnalyticsTracker analyticsTracker,
            ICommonCtaResources commonCtaResources,
            IBasicRepository<UserFeedbackStatus> userFeedbackStatusRepository)
        {
            _quizSectionEndDisplayDataMapper = quizSectionEndDisplayDataMapper;
            _analyticsTracker = analyticsTracker;
            _commonCtaResources = commonCtaResources;
            _userFeedbackStatusRepository = userFeedbackStatusRepository;
        }

        public async Task SetUp()
        {
            var navigationData = GetNavigationContext<QuizSectionEndNavigationData>();
            // Display data must be set before reporting, because the page tag comes from it.
            SectionEndDisplayData = await _quizSectionEndDisplayDataMapper.GetDisplayData(navigationData);
            _analyticsTracker.ReportAppState(SectionEndDisplayData.PageTag);
        }

        /// <summary>
        /// Cancel carries a null command, so only OK leads to PerformNavigation; the returned task
        /// completes once the alert is shown.
        /// </summary>
        private Task PerformClose()
        {
            SimplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = QuizStrings.QuitQuizConfirmationQuestion,
                Message = QuizStrings.QuitQuizConfirmationMessage,
                PositiveAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok,
                    new NonMvvmCrossAsyncCommand(PerformNavigation)),
                NegativeAction =
                    new Tuple<string, IAsyncCommand>(_commonCtaResources.Cancel, null)
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike QuitQuiz on the question screen, this sets the feedback flag without checking
        /// progress; the update is awaited before the page is popped.
        /// </summary>
        private async Task PerformNavigation()
        {
            var userFeedbackStatus = await _userFeedbackStatusRepository.Get<UserFeedbackStatus>();
            userFeedbackStatus.IsUserFeedbackPending = true;
            await _userFeedbackStatusRepository.Update(userFeedbackStatus);

            SimpleNavigator.Pop();
        }
    }
}
