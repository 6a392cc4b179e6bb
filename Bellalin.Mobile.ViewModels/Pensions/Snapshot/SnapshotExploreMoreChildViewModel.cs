/*
 * Builds the explore-more menu of the pension snapshot and turns taps on it into events. SetUp
 * loads the stored SnapshotSession, fetches that policy's snapshot report and the eligible
 * policies, then builds one chevron item per available action. Pension details is always offered,
 * investment loss only when growth is negative, and review-a-different-pension only when more than
 * one policy is eligible and the session allows selection. Each item's command raises the matching
 * event, and the review command first tells the session to act. SetUp must finish before the
 * review item is tapped, because SetUp is what fills _snapshotSession.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.Snapshot
{
    public class SnapshotExploreMoreChildViewModel : BaseChildViewModel, ISnapshotExploreMoreChildViewModel
    {
        private const string AnimationFileName = "ExploreMoreAnimation.json";

        private List<ElementSelectableListItemViewModel> _elementSelectableListItemViewModels;

        private SnapshotSession _snapshotSession;

        private readonly IPensionSnapshotBehavior _pensionSnapshotBehavior;
        private readonly IBasicRepository<SnapshotSession> _snapshotSessionRepository;

        /// <summary>
        /// Each read creates a new animation view model that plays the named file once.
        /// </summary>
        public ElementAnimationViewModel ElementAnimationViewModel => new ElementAnimationViewModel(AnimationFileName, repeatAnimation: false);

        public List<ElementSelectableListItemViewModel> ElementSelectableListItemViewModels
        {
            // Before SetUp assigns a list, readers get a fresh empty list rather than null, and
            // that list is not stored.
            get => _elementSelectableListItemViewModels ?? new List<ElementSelectableListItemViewModel>();
            private set => SetPropertyIfChanged(ref _elementSelectableListItemViewModels, value);
        }

        public event EventHandler InvestmentLossTapped;
        public event EventHandler PensionDetailsTapped;
        public event EventHandler ReviewDifferentPensionTapped;

        public SnapshotExploreMoreChildViewModel(IPensionSnapshotBehavior pensionSnapshotBehavior, IBasicRepository<SnapshotSession> snapshotSessionRepository)
        {
            _pensionSnapshotBehavior = pensionSnapshotBehavior;
            _snapshotSessionRepository = snapshotSessionRepository;
        }

        /// <summary>
        /// The session is read first because its SecurePolicyNumber selects the report; the item
        /// list is replaced only after both behaviour calls return.
        /// </summary>
        public async Task SetUp()
        {
            _snapshotSession = await _snapshotSessionRepository.Get<SnapshotSession>();

            var snapshotResult = await _pensionSnapshotBehavior.GetSnapshotReport(_snapshotSession.SecurePolicyNumber, true);
            var successfulSnapshotSyncs = await _pensionSnapshotBehavior.GetSnapshotEligiblePolicies(null);

            var snapshotGrowth = snapshotResult.ResultData.Report.Report.InvestmentGrowth.Growth;

            ElementSelectableListItemViewModels = CreateSelectableListItemViewModels(
                snapshotGrowth,
                successfulSnapshotSyncs,
                _snapshotSession.PensionSelectionAllowed);
        }

        private List<ElementSelectableListItemViewModel> CreateSelectableListItemViewModels(
            decimal snapshotGrowth,
            SnapshotEligiblePolicies snapshotEligiblePolicies,
            bool pensionSelectionAllowed)
        {
            var elementViewModels = new List<ElementSelectableListItemViewModel>
            {
                new ElementSelectableListItemViewModel(
                    title: SnapshotStrings.SeePensionDetails,
                    iconName: null,
                    tappedCommand: new NonMvvmCrossAsyncCommand<string>(PensionDetailsCommand),
                    style: SelectableListItemStyle.Chevron)
            };

            // Zero growth does not count as a loss, so this item appears only for a strictly
            // negative value, e.g. -0.01 but not 0.
            if (snapshotGrowth < 0)
            {
                elementViewModels.Add(
                    new ElementSelectableListItemViewModel(
                        title: SnapshotStrings.InvestmentLossInfo,
                        iconName: null,
                        tappedCommand: new NonMvvmCrossAsyncCommand<string>(InvestmentLossCommand),
                        style: SelectableListItemStyle.Chevron));
            }

            // This needs at least two eligible policies and selection allowed on the session; a
            // single policy or a disallowed session leaves the item out.
            if (snapshotEligiblePolicies.PoliciesEligibleForSnapshot.Count > 1 & pensionSelectionAllowed)
            {
                elementViewModels.Add(
                    new ElementSelectableListItemViewModel(
                        title: SnapshotStrings.ReviewDifferentPension,
                        iconName: null,
                        tappedCommand: new NonMvvmCrossAsyncCommand<string>(ReviewDifferentPensionCommand),
                        style: SelectableListItemStyle.Chevron));
            }

            return elementViewModels;
        }

        private Task PensionDetailsCommand(string _)
        {
            PensionDetailsTapped?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        private Task InvestmentLossCommand(string _)
        {
            InvestmentLossTapped?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The session action runs before the event is raised, and it runs whether or not any
        /// handler is attached.
        /// </summary>
        private Task ReviewDifferentPensionCommand(string _)
        {
            _snapshotSession.ReviewDifferentPensionAction();
            ReviewDifferentPensionTapped?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }
    }
}
