/*
 * Drives the quiz question screen for one section. SetUp reads the navigation data, fetches the
 * first or next step from the step behavior, builds the section counter and question elements, and
 * creates the commands. The chosen answer reaches _optionSelected through a callback given to the
 * element mapper. The onward command stores that answer, then either shows the next question in
 * place or moves to the section-end screen. The back and quit commands walk back through the steps
 * or leave, marking user feedback as pending once the user has made progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.Repositories.Models;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.Quiz
{
    public class QuizQuestionViewModel : BaseViewModel
    {
        private string _pageTitle;
        /// <summary>
        /// Answer chosen for the question on screen; null means nothing is chosen yet. The back and
        /// onward paths clear it before rebuilding the elements, so an answer given to one question
        /// is not stored against the next.
        /// </summary>
        private Tuple<int, string> _optionSelected;
        private ElementStepCounterViewModel _stepCounterViewModel;
        private IList<ElementViewModel> _questionElements = new List<ElementViewModel>();
        private Tuple<string, IAsyncCommand> _onwardJourneyCommand;
        private IAsyncCommand _quitQuizCommand;
        private IAsyncCommand _previousCommand;

        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IQuizStepBehavior _quizStepBehavior;
        private readonly IQuizProgressBehavior _quizProgressBehavior;
        private readonly IQuizQuestionDisplayDataMapper _questionDisplayDataMapper;
        private readonly ICommonCtaResources _commonCtaResources;
        private readonly IBasicRepository<UserFeedbackStatus> _userFeedbackStatusRepository;

        public string PageTitle
        {
            get => _pageTitle;
            private set => SetProperty(ref _pageTitle, value);
        }

        public ElementStepCounterViewModel StepCounterViewModel
        {
            get => _stepCounterViewModel;
            private set => SetProperty(ref _stepCounterViewModel, value);
        }

        public IList<ElementViewModel> QuestionElements
        {
            get => _questionElements;
            private set => SetProperty(ref _questionElements, value);
        }

        public IAsyncCommand QuitQuizCommand
        {
            get => _quitQuizCommand;
            private set => SetProperty(ref _quitQuizCommand, value);
        }

        public IAsyncCommand PreviousCommand
        {
            get => _previousCommand;
            private set => SetProperty(ref _previousCommand, value);
        }

        public Tuple<string, IAsyncCommand> OnwardJourneyCommand
        {
            get => _onwardJourneyCommand;
            private set => SetProperty(ref _onwardJourneyCommand, value);
        }

        public QuizQuestionViewModel(IAnalyticsTracker analyticsTracker, IQuizStepBehavior quizStepBehavior,
            IQuizProgressBehavior quizProgressBehavior, IQuizQuestionDisplayDataMapper questionDisplayDataMapper,
            ICommonCtaResources commonCtaResources,
            IBasicRepository<UserFeedbackStatus> userFeedbackStatusRepository)
        {
            _analyticsTracker = analyticsTracker;
            _quizStepBehavior = quizStepBehavior;
            _quizProgressBehavior = quizProgressBehavior;
            _questionDisplayDataMapper = questionDisplayDataMapper;
            _commonCtaResources = commonCtaResources;
            _userFeedbackStatusRepository = userFeedbackStatusRepository;
        }

        /// <summary>
        /// Needs the navigation context, and the three commands stay null until this completes.
        /// </summary>
        public async Task SetUp()
        {
            var navigationData = GetNavigationContext<QuizQuestionNavigationData>();

            Result<QuizStepDecision> quizStep;

            if (navigationData.CurrentSection == 1)
            {
                quizStep = await _quizStepBehavior.GetFirstStep();
                // In section 1, when the previous step is not a question, going back quits at once
                // without the confirmation alert.
                PreviousCommand = new NonMvvmCrossAsyncCommand(PerformGoToPrevious);
            }
            else
            {
                quizStep = await _quizStepBehavior.GetNextStep();
                // In later sections, going back past a non-question step asks for confirmation
                // before quitting.
                PreviousCommand = new NonMvvmCrossAsyncCommand(PerformGoToPreviousWithFallback);
            }

            PageTitle = quizStep.ResultData.Question.PageTitle;

            if(quizStep.ResultData.Question.PageTag.IsNotNullOrEmpty())
                _analyticsTracker.ReportAppState(quizStep.ResultData.Question.PageTag);

            var currentSectionName = await _quizStepBehavior.GetNameForCurrentSection();
            // The counter counts sections, not questions: for section 2 of 4 it shows 2 of 4 under
            // the current section's name. It is set only here, so it does not change as questions
            // change within the section.
            UpdateQuestionElements(quizStep.ResultData, navigationData.TotalNumberOfSections,
                navigationData.CurrentSection, currentSectionName.ResultData);

            // The button label is the Action text of the question loaded here and stays the same
            // for later questions in the section.
            OnwardJourneyCommand = new Tuple<string, IAsyncCommand>(quizStep.ResultData.Question.Action,
                new NonMvvmCrossAsyncCommand(PerformOnwardJourney));

            QuitQuizCommand = new NonMvvmCrossAsyncCommand(PerformQuitQuiz);
        }

        /// <summary>
        /// Back handler for section 1: it asks for the previous step and redraws that question; any
        /// other step quits without confirmation.
        /// </summary>
        private async Task PerformGoToPrevious()
        {
            var previousStep = await _quizStepBehavior.GetPreviousStep();

            if (previousStep.ResultData.Step == QuizStep.Question)
            {
                _optionSelected = null;

                QuestionElements = _questionDisplayDataMapper.GetQuestionElements(previousStep.ResultData.Question,
                    OnAnswerSelectionChanged);
            }
            else
            {
                await QuitQuiz();
            }
        }

        /// <summary>
        /// Back handler for later sections; same as PerformGoToPrevious, except that leaving goes
        /// through the quit confirmation alert.
        /// </summary>
        private async Task PerformGoToPreviousWithFallback()
        {
            var previousStep = await _quizStepBehavior.GetPreviousStep();

            if (previousStep.ResultData.Step == QuizStep.Question)
            {
                _optionSelected = null;

                QuestionElements = _questionDisplayDataMapper.GetQuestionElements(previousStep.ResultData.Question,
                    OnAnswerSelectionChanged);
            }
            else
            {
                await PerformQuitQuiz();
            }
        }

        /// <summary>
        /// Only the OK action runs QuitQuiz, because Cancel carries a null command. The task
        /// completes as soon as the alert is shown, not when the user answers it.
        /// </summary>
        private Task PerformQuitQuiz()
        {
            SimplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = QuizStrings.QuitQuizConfirmationQuestion,
                Message = QuizStrings.QuitQuizConfirmationMessage,
                PositiveAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Ok,
                    new NonMvvmCrossAsyncCommand(QuitQuiz)),
                NegativeAction =
                    new Tuple<string, IAsyncCommand>(_commonCtaResources.Cancel, null)
            });

            return Task.CompletedTask;
        }

        private async Task QuitQuiz()
        {
            var currentStep = await _quizStepBehavior.GetCurrentStep();
            var navData = GetNavigationContext<QuizQuestionNavigationData>();

            // Feedback is marked pending when the user leaves section 1 after its first question,
            // or leaves any later section. Section 1 at question index 0 sets nothing, section 1
            // at index 2 sets the flag, and section 3 at any index sets it.
            if (IsFirstQuestionForQuizStart(navData, currentStep) || navData.CurrentSection > 1)
            {
                // The update is awaited, so the flag is saved before the page is popped.
                var userFeedbackStatus = await _userFeedbackStatusRepository.Get<UserFeedbackStatus>();
                userFeedbackStatus.IsUserFeedbackPending = true;
                await _userFeedbackStatusRepository.Update(userFeedbackStatus);
            }

            SimpleNavigator.Pop();
        }

        /// <summary>
        /// True only in section 1 when the current question index is above zero, that is, the user
        /// is past the first question.
        /// </summary>
        private static bool IsFirstQuestionForQuizStart(QuizQuestionNavigationData navData, Result<QuizStepDecision> currentStep)
            => navData.CurrentSection == 1 && currentStep.ResultData.QuestionIndex > 0;

        /// <summary>
        /// Stores the selection without checking it; only Item2 is later saved as the answer.
        /// </summary>
        private Task OnAnswerSelectionChanged(Tuple<int, string> optionSelected)
        {
            _optionSelected = optionSelected;
            return Task.CompletedTask;
        }

        /// <summary>
        /// With no selection, nothing is stored or navigated; instead the first statable list
        /// element, if there is one, is asked to refresh its validation state.
        /// </summary>
        private async Task PerformOnwardJourney()
        {
            if (_optionSelected != null)
            {
                var navigationData = GetNavigationContext<QuizQuestionNavigationData>();
                var currentStep = await _quizStepBehavior.GetCurrentStep();

                // The section is saved zero-based, so section 2 is stored as 1, together with the
                // current question index and the text part of the chosen option.
                await _quizProgressBehavior.StoreQuestionResponse(new QuestionResponse(
                    navigationData.CurrentSection - 1,
                    currentStep.ResultData.QuestionIndex, _optionSelected.Item2));

                // The current step was read before advancing, so the stored index belongs to the
                // question just answered.
                var nextQuizStep = await _quizStepBehavior.GetNextStep();
                var nextStep = nextQuizStep.ResultData.Step;

                // Another question is redrawn on this page; any other step ends the section.
                if (nextStep == QuizStep.Question)
                {
                    _optionSelected = null;

                    QuestionElements = _questionDisplayDataMapper.GetQuestionElements(nextQuizStep.ResultData.Question,
                        OnAnswerSelectionChanged);
                }
                else
                {
                    // IsEndOfQuiz tells the end of the whole quiz apart from the end of one
                    // section; the position and the SectionEnd content go along for the next
                    // screen.
                    var sectionEndNavigationData = new QuizSectionEndNavigationData
                    {
                        CurrentSection = navigationData.CurrentSection,
                        TotalNumberOfSections = navigationData.TotalNumberOfSections,
                        IsEndOfQuiz = nextStep == QuizStep.EndOfQuiz,
                        SectionEnd = nextQuizStep.ResultData.SectionEnd,
                    };

                    SimpleNavigator.NavigateToAndPop<QuizSectionEndViewModel>(sectionEndNavigationData
                        .EncodeIntoDictionary());
                }
            }
            else
            {
                var listViewModel = QuestionElements.OfType<ElementStatableListViewModel>().FirstOrDefault();
                listViewModel?.OnValidationRefresh();
            }
        }

        private void UpdateQuestionElements(QuizStepDecision quizStep, int numberOfSteps, int currentStep,
            string currentSectionName)
        {
            var totalNumberOfSteps = numberOfSteps;
            var currentStepNumber = currentStep;
            var counterPrefix = QuizStrings.SectionCounterPrefix;
            var counterTitle = currentSectionName;
            StepCounterViewModel = new ElementStepCounterViewModel(totalNumberOfSteps, currentStepNumber,
                counterPrefix: counterPrefix,
                counterTitle: counterTitle);

            QuestionElements = _questionDisplayDataMapper.GetQuestionElements(quizStep.Question, OnAnswerSelectionChanged);
        }
    }
}
