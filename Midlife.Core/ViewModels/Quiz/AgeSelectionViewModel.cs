/*
 * Runs the quiz's age-selection step. SetUp reads the age-selection content from the repository,
 * reports its page tag, builds the question elements with a callback that records the chosen
 * option's title, and creates the quit, previous and onward commands. The onward command goes on
 * only once an option is chosen: it reports that option's tag and then runs the navigation command
 * made by the command creator. Otherwise it asks the list element to refresh its validation. SetUp
 * must finish before any command runs, because every command reads _ageSelectionContent.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels.Quiz
{
    public class AgeSelectionViewModel : BaseViewModel
    {
        private string _pageTitle;
        private Tuple<string, IAsyncCommand> _onwardJourneyCommand;
        private IAsyncCommand _onwardJourneyNavigationCommand;
        private IAsyncCommand _quitQuizCommand;
        private IAsyncCommand _previousCommand;
        /// <summary>
        /// Starts as an empty list, so bindings see no elements until SetUp replaces it.
        /// </summary>
        private IList<ElementViewModel> _questionElements = new List<ElementViewModel>();
        private AgeSelection _ageSelectionContent;
        /// <summary>
        /// Title of the chosen option. It is null until the user picks one and is matched against
        /// the option titles when moving on.
        /// </summary>
        private string _optionSelected;
        
        private readonly IBasicRepository<MidlifeContent> _midlifeContentRepository;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IAgeSelectionDisplayDataMapper _displayDataMapper;
        private readonly IAgeSelectionCommandCreator _commandCreator;
        private readonly ICommonCtaResources _commonCtaResources;

        public string PageTitle
        {
            get => _pageTitle;
            private set => SetProperty(ref _pageTitle, value);
        }

        public IList<ElementViewModel> QuestionElements
        {
            get => _questionElements;
            private set => SetProperty(ref _questionElements, value);
        }

        public IAsyncCommand QuitCommand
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

        public AgeSelectionViewModel(
            IBasicRepository<MidlifeContent> contentRepository,
            IAnalyticsTracker analyticsTracker,
            IAgeSelectionDisplayDataMapper displayDataMapper,
            IAgeSelectionCommandCreator commandCreator,
            ICommonCtaResources commonCtaResources)
        {
            _midlifeContentRepository = contentRepository;
            _analyticsTracker = analyticsTracker;
            _displayDataMapper = displayDataMapper;
            _commandCreator = commandCreator;
            _commonCtaResources = commonCtaResources;
        }

        public async Task SetUp()
        {
            var midlifeContent = await _midlifeContentRepository.Get<MidlifeContent>();
            _ageSelectionContent = midlifeContent.Quiz.AgeSelection;

            _analyticsTracker.ReportAppState(_ageSelectionContent.PageTag);

            PageTitle = _ageSelectionContent.PageTitle;
            QuestionElements = _displayDataMapper.GetAgeSelectionElements(_ageSelectionContent, OnAnswerSelectionChanged);

            QuitCommand = new NonMvvmCrossAsyncCommand(ShowQuitPopup);
            PreviousCommand = new NonMvvmCrossAsyncCommand(NavigateBack);
            // Pairs the button title with a command that validates and reports. The actual
            // navigation is the separate command created on the next line.
            OnwardJourneyCommand = new Tuple<string, IAsyncCommand>(_ageSelectionContent.Action.Title, new NonMvvmCrossAsyncCommand(PerformOnwardJourney));
            // Built from the action's tag; PerformOnwardJourney runs it only after an option has
            // been chosen.
            _onwardJourneyNavigationCommand = _commandCreator.CreateOnwardJourneyCommand(_ageSelectionContent.Action.ActionTag);
        }

        private Task OnAnswerSelectionChanged(Tuple<int, string> optionSelected)
        {
            // Only the option text in Item2 is kept and the index in Item1 is dropped, so options
            // sharing a title resolve to the first match.
            _optionSelected = optionSelected.Item2;

            return Task.CompletedTask;
        }

        private Task ShowQuitPopup()
        {
            _analyticsTracker.ReportUserAction(_ageSelectionContent.QuitTag);

            // OK pops back through NavigateToHome. Cancel carries a null command, so it only
            // closes the alert.
            SimplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = QuizStrings.QuitQuizConfirmationQuestion,
                Message = QuizStrings.QuitQuizConfirmationMessage,
                PositiveAction = new Tuple<string, IAsyncCommand>(
                    _commonCtaResources.Ok,
                    new NonMvvmCrossAsyncCommand(NavigateToHome)),
                NegativeAction = new Tuple<string, IAsyncCommand>(_commonCtaResources.Cancel, null)
            });

            return Task.CompletedTask;
        }

        private Task NavigateBack()
        {
            _analyticsTracker.ReportUserAction(_ageSelectionContent.BackTag);

            // Pops one screen straight away, the same result as confirming quit but without the
            // alert.
            NavigateToHome();

            return Task.CompletedTask;
        }

        private Task NavigateToHome()
        {
            SimpleNavigator.Pop();
            
            return Task.CompletedTask;
        }

        private async Task PerformOnwardJourney()
        {
            // Example: tapping onward before picking anything leaves _optionSelected null, so the
            // validation branch runs and nothing is reported.
            if (_optionSelected.IsNotNullOrEmpty())
            {
                // First throws InvalidOperationException if no option has the stored title.
                var optionTag = _ageSelectionContent.Options.First(o => o.Title == _optionSelected).ActionTag;
                _analyticsTracker.ReportUserAction(optionTag);
                await _onwardJourneyNavigationCommand.ExecuteAsync(null);
            }
            else
            {
                // Expects at least one ElementStatableListViewModel among the elements, since
                // First throws when there is none.
                QuestionElements.OfType<ElementStatableListViewModel>().First().OnValidationRefresh();
            }
        }
    }
}
