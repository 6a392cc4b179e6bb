/*
 * Drives a multi-step pension snapshot journey. SetUp records the policy and arrangement codes,
 * writes a fresh SnapshotSession to the shared repository and starts on a single initial step. The
 * session's StartCommand calls back into DoContinue, which re-reads the stored session, loads the
 * full step list for its policy number and moves to step 1 with a new step counter. The Next, Back
 * and Close commands move CurrentStep through _journeySteps, tell the optional Listener which step
 * was active and keep the step counter in line. Going back to step 0 rewrites the session, and the
 * session's ReviewDifferentPensionAction restarts the whole journey.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotChildViewModel : BaseChildViewModel, ISnapshotChildViewModel
    {
        private string _securePolicyNumber;
        private string _workplaceArrangementCode;
        private int _step;
        private ElementStepCounterViewModel _stepCounterViewModel;
        /// <summary>
        /// Holds only the initial step until DoContinue replaces it with the policy's full journey;
        /// it is null before SetUp.
        /// </summary>
        private IList<SnapshotStepType> _journeySteps;

        private readonly ISnapshotJourneyBehavior _snapshotJourneyBehavior;
        private readonly ISimpleNavigator _simpleNavigator;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        public string SecurePolicyNumber
        {
            get;
            set;
        }

        public ElementStepCounterViewModel StepCounterViewModel
        {
            get => _stepCounterViewModel;
            private set => this.SetPropertyIfChanged(ref _stepCounterViewModel, value);
        }

        /// <summary>
        /// Falls back to Initial while _journeySteps is still null, that is before SetUp.
        /// </summary>
        public SnapshotStepType SnapshotStepType => _journeySteps?[CurrentStep] ?? SnapshotStepType.Initial;

        public bool ShowStepCounter => CurrentStep != 0;
        public bool ShowBack => CurrentStep > 0;
        /// <summary>
        /// Hidden on step 0 and on the last step; with four steps Next shows on steps 1 and 2 only.
        /// A null list makes the lifted comparison false.
        /// </summary>
        public bool ShowNext => CurrentStep < _journeySteps?.Count - 1 && CurrentStep > 0;

        /// <summary>
        /// Each read creates a new auto-resetting command wrapping the private handler.
        /// </summary>
        public ICommand NextAction => new NonMvvmCrossAutoResettingAsyncCommand(DoNext);
        public ICommand BackAction => new NonMvvmCrossAutoResettingAsyncCommand(DoBack);
        public ICommand CloseAction => new NonMvvmCrossAutoResettingAsyncCommand(DoClose);

        public ISnapshotChildViewModelListener Listener
        {
            get;
            set;
        }

        private int CurrentStep
        {
            get => _step;

            // Also raises a change for SnapshotStepType, since it is derived from the step index.
            set
            {
                this.SetPropertyIfChanged(ref _step, value);
                RaisePropertyChanged(() => SnapshotStepType);
            }
        }

        public SnapshotChildViewModel(ISnapshotJourneyBehavior snapshotJourneyBehavior, ISimpleNavigator simpleNavigator, IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _snapshotJourneyBehavior = snapshotJourneyBehavior;
            _simpleNavigator = simpleNavigator;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        public void SetUp(string securePolicyNumber = null, string workplaceArrangementCode = null)
        {
            _securePolicyNumber = securePolicyNumber;
            _workplaceArrangementCode = workplaceArrangementCode;
            ResetSnapshotJourney();
        }

        private void SetUpSession()
        {
            // Pension selection is allowed only when no policy number was supplied; StartCommand
            // runs DoContinue when whoever reads the session invokes it.
            var snapshotSession = new SnapshotSession
            {
                SecurePolicyNumber = _securePolicyNumber,
                WorkplaceArrangementCode = _workplaceArrangementCode,
                ReviewDifferentPensionAction = ResetSnapshotJourney,
                PensionSelectionAllowed = _securePolicyNumber.IsNullOrEmpty(),
                StartCommand = async () => await DoContinue()
            };

            // Blocks on the repository write so the session is stored before the step list and
            // index are reset.
            _snapshotSessionRepository.Update(snapshotSession).GetAwaiter().GetResult();
        }

        private void ResetSnapshotJourney()
        {
            SetUpSession();
            // The list shrinks to one initial step, so Next stays unavailable until DoContinue
            // loads the full journey.
            _journeySteps = new List<SnapshotStepType> {_snapshotJourneyBehavior.GetInitialStep()};
            CurrentStep = 0;
        }

        private Task DoNext()
        {
            // At step 0 with only the initial step, Count - 1 is 0, so nothing happens.
            if (CurrentStep < _journeySteps.Count - 1)
            {
                // The listener is told about the step being left, before the index moves.
                Listener?.OnNextTapped(_journeySteps[CurrentStep]);
                CurrentStep++;
                // StepCounterViewModel is created in DoContinue; this branch is reachable only
                // after that call replaced the single-step list.
                StepCounterViewModel.Proceed();
            }

            return Task.CompletedTask;
        }

        private Task DoBack()
        {
            if (_step > 0)
            {
                Listener?.OnBackTapped(_journeySteps[CurrentStep]);

                //If we are going "back" to the first step we should reset our session
                if (CurrentStep == 1)
                {
                    // Only the session is rewritten here; _journeySteps keeps the loaded journey,
                    // so step 0 then shows that journey's first entry.
                    SetUpSession();
                }

                CurrentStep--;
                StepCounterViewModel.GoBack();
            }

            return Task.CompletedTask;
        }

        private async Task DoContinue()
        {
            Listener?.OnStartTapped(_journeySteps[CurrentStep]);

            // Takes the policy number from the stored session rather than _securePolicyNumber, so
            // a value written to the session after SetUp is used.
            var snapshotSession = await _snapshotSessionRepository.Get<SnapshotSession>();
            _journeySteps = await _snapshotJourneyBehavior.GetJourneyForPolicy(snapshotSession.SecurePolicyNumber);
            CurrentStep++;
            // The counter covers every step after step 0 and starts at 1; a five-step journey
            // gives a counter of 4 starting at the first.
            StepCounterViewModel = new ElementStepCounterViewModel(_journeySteps.Count - 1, 1)
            {
                Style = StepCounterStyle.WhiteOnDarkBackground
            };
        }

        private Task DoClose()
        {
            // Needs SetUp to have run, since it indexes _journeySteps.
            Listener?.OnCloseTapped(_journeySteps[CurrentStep]);
            _simpleNavigator.Pop();
            return Task.CompletedTask;
        }
    }
}
