/*
 * Shows one checklist step at a time and moves between steps on the same screen by swapping its
 * bound properties. SetUp reads the navigation context and the content repository, finds the
 * checklist and starting step, then fills the title, counter, elements and commands. The previous
 * and onward commands reload the content each time, find _currentStep by Id, and refill the same
 * properties for the neighbouring step. SetUp must run before either command is used, because it
 * sets _currentStep and creates the commands. Going back from the first step closes the screen.
 * Going forward from the last step closes it for quiz results and otherwise opens the checklist
 * end screen.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using Midlife.Core.ViewModels.Quiz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Midlife.Core.ViewModels.Checklist
{
    public class ChecklistStepViewModel : BaseViewModel
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IChecklistStepElementsMapper _stepElementsMapper;

        private ElementStepCounterViewModel _stepCounter;
        public ElementStepCounterViewModel StepCounter
        {
            get => _stepCounter;
            private set => SetProperty(ref (_stepCounter), value);
        }

        private string _pageTitle;
        public string PageTitle
        {
            get => _pageTitle;
            private set => SetProperty(ref (_pageTitle), value);
        }

        private IList<ElementViewModel> _elements;
        public IList<ElementViewModel> Elements
        {
            get => _elements;
            private set => SetProperty(ref(_elements), value);
        }

        private Tuple<string, IAsyncCommand> _onwardJourneyCommand;
        public Tuple<string, IAsyncCommand> OnwardJourneyCommand
        {
            get => _onwardJourneyCommand;
            private set => SetProperty(ref (_onwardJourneyCommand), value);
        }

        /// <summary>
        /// The step now on screen. Both step commands look it up again by Id in freshly loaded
        /// content rather than using this object, so its index is computed against the current
        /// Steps list.
        /// </summary>
        private ChecklistStep _currentStep;
        private IAsyncCommand _previousCommand;

        public IAsyncCommand PreviousCommand
        {
            get => _previousCommand;
            private set => SetProperty(ref (_previousCommand), value);
        }

        private IAsyncCommand _quitChecklistCommand;

        public IAsyncCommand QuitChecklistCommand
        {
            get => _quitChecklistCommand;
            private set => SetProperty(ref(_quitChecklistCommand), value);
        }

        public ChecklistStepViewModel(IAnalyticsTracker analyticsTracker,
            IBasicRepository<MidlifeContent> midlifeContentRepository,
            IChecklistStepElementsMapper stepElementsMapper)
        {
            _analyticsTracker = analyticsTracker;
            _midlifeContentRepository = midlifeContentRepository;
            _stepElementsMapper = stepElementsMapper;
        }

        public async Task SetUp()
        {
            var navigationData = GetNavigationContext<ChecklistStepNavigationData>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            var checklist = GetChecklist(midlifeContent, navigationData);

            // First throws InvalidOperationException if no step has the StepId from the navigation
            // data, and so does the similar lookup in GetChecklist.
            var checklistStep = checklist.Steps.First(s => s.Id == navigationData.StepId);
            _currentStep = checklistStep;
            _analyticsTracker.ReportAppState(checklistStep.PageTag);
            PageTitle = checklistStep.Title;
            // The counter position is 1-based. The step at index 2 of a five-step checklist shows
            // as 3 of 5.
            StepCounter = new ElementStepCounterViewModel(checklist.Steps.Count, checklist.Steps.IndexOf(checklistStep) + 1);
            Elements = _stepElementsMapper.GetElements(checklist, navigationData.StepId);
            OnwardJourneyCommand = CreateOnwardJourneyCommand(checklistStep);
            PreviousCommand = new NonMvvmCrossAsyncCommand(PreviousAction);
            // PerformClose pops synchronously and returns an already completed task, so awaiting
            // it never waits.
            QuitChecklistCommand = new NonMvvmCrossAsyncCommand(() => PerformClose());
        }

        private async Task PreviousAction()
        {
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            var navigationData = GetNavigationContext<ChecklistStepNavigationData>();
            var checklist = GetChecklist(midlifeContent, navigationData);
            var currentStep = checklist.Steps.First(s => s.Id == _currentStep.Id);
            var indexOfCurrentStep = checklist.Steps.IndexOf(currentStep);
            // On the first step the index becomes -1, and ElementAtOrDefault returns null instead
            // of throwing, which sends control to the close branch below.
            var previousStep = checklist.Steps.ElementAtOrDefault(indexOfCurrentStep - 1);
            if (previousStep != null)
            {
                _analyticsTracker.ReportAppState(previousStep.PageTag);
                // The current 0-based index equals the previous step's 1-based position. From
                // index 2 (shown as 3), the previous step is index 1, shown as 2.
                StepCounter = new ElementStepCounterViewModel(checklist.Steps.Count, indexOfCurrentStep);
                PageTitle = previousStep.Title;
                Elements = _stepElementsMapper.GetElements(checklist, previousStep.Id);
                OnwardJourneyCommand = CreateOnwardJourneyCommand(previousStep);
                // Updated last, so the next press of either command searches for neighbours
                // relative to the step now displayed.
                _currentStep = previousStep;
            }
            // Quit checklist if it is the first step
            else
            {
                await PerformClose();
            }
        }

        private Tuple<string, IAsyncCommand> CreateOnwardJourneyCommand(ChecklistStep checklistStep)
        {
            // The lambda captures this step, so pressing the button reports this step's ActionTag.
            // A new tuple replaces it whenever the step changes.
            return new Tuple<string, IAsyncCommand>(checklistStep.OnwardAction.Title,
                new NonMvvmCrossAsyncCommand(() => OnwardJourneyAction(checklistStep.OnwardAction.ActionTag)));
        }

        private async Task OnwardJourneyAction(string actionTag)
        {
            // The action tag is reported before any branching, so it is sent even when the press
            // ends the checklist.
            _analyticsTracker.ReportUserAction(actionTag);
            var navigationData = GetNavigationContext<ChecklistStepNavigationData>();
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            var checklist = GetChecklist(midlifeContent, navigationData);
            var currentStep = checklist.Steps.First(s => s.Id == _currentStep.Id);
            var indexOfCurrentStep = checklist.Steps.IndexOf(currentStep);
            var nextStep = checklist.Steps.ElementAtOrDefault(indexOfCurrentStep + 1);
            if (nextStep != null)
            {
                _analyticsTracker.ReportAppState(nextStep.PageTag);
                // Adding 2 turns the current 0-based index into the next step's 1-based position.
                // From index 1 (shown as 2), the next step is index 2, shown as 3.
                StepCounter = new ElementStepCounterViewModel(checklist.Steps.Count, indexOfCurrentStep + 2);
                PageTitle = nextStep.Title;
                Elements = _stepElementsMapper.GetElements(checklist, nextStep.Id);
                OnwardJourneyCommand = CreateOnwardJourneyCommand(nextStep);
                _currentStep = nextStep;
            }
            else
            {
                // Do not navigate to ChecklistEndViewModel if checklist is quiz results
                if (navigationData.JourneySourceViewModel == nameof(QuizResultsViewModel))
                {
                    await PerformClose();
                }
                else
                {
                    // Only the checklist id and the journey source are passed on, because past the
                    // last step there is no step id to carry.
                    var checklistEndNavigationData = new ChecklistEndNavigationData()
                    {
                        ChecklistId = navigationData.ChecklistId,
                        JourneySourceViewModel = navigationData.JourneySourceViewModel
                    };
                    SimpleNavigator.NavigateToAndPop<ChecklistEndViewModel>(checklistEndNavigationData.EncodeIntoDictionary());
                }
            }
        }

        private Behaviors.Content.Checklist GetChecklist(MidlifeContent midlifeContent, ChecklistStepNavigationData navigationData)
        {
            // The source list is chosen by comparing the journey source string with the
            // QuizResultsViewModel class name. Quiz results come from Quiz.Results.Items, and
            // every other source uses Checklists.Items.
            var checklists = navigationData.JourneySourceViewModel == nameof(QuizResultsViewModel)
                ? midlifeContent.Quiz.Results.Items
                : midlifeContent.Checklists.Items;
            var checklist = checklists.First(i => i.Id == navigationData.ChecklistId);
            return checklist;
        }

        private Task PerformClose()
        {
            SimpleNavigator.Pop();
            return Task.CompletedTask;
        }
    }
}
