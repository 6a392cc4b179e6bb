/*
 * Backs a screen that lists a session's beneficiaries for editing and keeps the allocation total,
 * the footer error and the Continue button in step with their shares. SetUp must run first: it
 * stores the host's callbacks, loads the session from the repository (seeding modified
 * beneficiaries from existing ones when none are held) and builds one element per beneficiary. The
 * session's ModifiedBeneficiariesData and BeneficiariesElements are kept parallel: additions,
 * replacements and deletions touch both, renumber the labels and recompute the footer through
 * RefreshFooter. ProcessPendingTransactions applies the beneficiary named by the session's
 * PendingId, either replacing its element or inserting a new one at the top. Taps are reported to
 * the host through UserEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.Collections;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class ManageBeneficiariesChildViewModel : BaseChildViewModel, IManageBeneficiariesChildViewModel
    {
        /// <summary>
        /// Formats zero so the total label shows a percentage before SetUp computes the real one.
        /// </summary>
        private string _allocationTotalPercentage = string.Format(PensionStrings.PercentageFormat, 0);

        private const string AddActionImageName = "icon_blue_plus";
        /// <summary>
        /// ShouldShowBanner compares with &gt;=, so four or more beneficiaries show the limit
        /// banner and three do not.
        /// </summary>
        private const int MaximumBeneficiaryNumber = 4;

        /// <summary>
        /// Null until SetUp loads it, so the tablet notification, the banner and every handler that
        /// reads it depend on SetUp having run.
        /// </summary>
        private ManageBeneficiariesSession _session;
        private ObservableList<ElementViewModel> _beneficiariesElements;
        private string _footerError;
        /// <summary>
        /// Reset after each change to the element list so bindings see the new count.
        /// </summary>
        private int? _beneficiariesElementCount;

        /// <summary>
        /// These callbacks come from SetUp and are invoked with ?., so a null callback is skipped.
        /// </summary>
        private Action _continueAction;
        private Action<int> _editAction;
        private Action _addAction;

        private readonly IBasicRepository<ManageBeneficiariesSession> _sessionRepository;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly IManageBeneficiaryBehavior _manageBeneficiaryBehavior;

        public event EventHandler<ManageBeneficiariesEventType> UserEvent;

        public ManageBeneficiariesChildViewModel(IBasicRepository<ManageBeneficiariesSession> sessionRepository,
            IConfirmationDialer confirmationDialer, IDeviceInfo deviceInfo,
            ISimplePopupPresenter simplePopupPresenter, IManageBeneficiaryBehavior manageBeneficiaryBehavior)
        {
            _sessionRepository = sessionRepository;
            _confirmationDialer = confirmationDialer;
            _deviceInfo = deviceInfo;
            _simplePopupPresenter = simplePopupPresenter;
            _manageBeneficiaryBehavior = manageBeneficiaryBehavior;

            // Continue starts disabled, and only RefreshFooter enables it.
            ContinueActionViewModel = new ElementActionViewModel(new NonMvvmCrossAutoResettingAsyncCommand<string>(ContinueAction),
                CallToActionStyleType.TextOnly, CommonStrings.Continue, textStyle: ElementTextStyle.BodyPurple)
            { Enabled = false };
        }

        /// <summary>
        /// A new indicator is built on each read, over the two step labels with 1 passed as the
        /// position.
        /// </summary>
        public ElementProgressIndicatorViewModel ProgressIndicatorViewModel => new ElementProgressIndicatorViewModel(new List<string>
        {
            PensionStrings.ManageBeneficiariesMakeChangesStep,
            PensionStrings.ManageBeneficiariesReviewStep
        }, 1);

        public ElementBannerViewModel BannerViewModel { get; private set; }

        /// <summary>
        /// Each read creates a new view model and command.
        /// </summary>
        public ElementInputFormActionViewModel AddActionViewModel => new ElementInputFormActionViewModel(
            new ImageData(ImageSource.Resource, AddActionImageName),
            PensionStrings.AddBeneficiary, new NonMvvmCrossAutoResettingAsyncCommand(AddAction));

        /// <summary>
        /// Tablets get text that includes the contact number and a link with empty text whose
        /// command does nothing. Other devices get a capitalised link that reports CallTapped and
        /// dials the session's contact number.
        /// </summary>
        public ElementContextualNotificationViewModel InformationContextualNotificationViewModel =>
            _deviceInfo.DeviceIdiom == DeviceIdiom.Tablet
                ? new ElementContextualNotificationViewModel(ContextualStatus.Info,
                    string.Format(PensionStrings.ManageBeneficiariesTabletContextualInfoFormat, _session.ContactNumber),
                    new Tuple<string, IAsyncCommand>(string.Empty, new NonMvvmCrossAsyncCommand(() => Task.CompletedTask))) :
                new ElementContextualNotificationViewModel(ContextualStatus.Info,
                    PensionStrings.ManageBeneficiariesContextualInfo,
                    new Tuple<string, IAsyncCommand>(PensionStrings.ManageBeneficiariesContextualInfoLink.CapitalizeFirstLetter(),
                        new NonMvvmCrossAutoResettingAsyncCommand(() => CallUsAction(ManageBeneficiariesEventType.CallTapped))));

        public ElementActionViewModel ContinueActionViewModel { get; }

        public string AllocationTotalPercentage
        {
            get => _allocationTotalPercentage;
            // Only SetUp and RefreshFooter change the total.
            private set => this.SetPropertyIfChanged(ref _allocationTotalPercentage, value);
        }

        /// <summary>
        /// A new command is created on each read.
        /// </summary>
        public IAsyncCommand ExitCommand => new NonMvvmCrossAutoResettingAsyncCommand(ExitAction);

        public ObservableList<ElementViewModel> BeneficiariesElements
        {
            get => _beneficiariesElements;
            set => this.SetPropertyIfChanged(ref _beneficiariesElements, value);
        }

        public string FooterError
        {
            get => _footerError;
            set => this.SetPropertyIfChanged(ref _footerError, value);
        }

        public int? BeneficiariesElementsCount
        {
            get => _beneficiariesElementCount;
            set => this.SetPropertyIfChanged(ref _beneficiariesElementCount, value);
        }

        /// <summary>
        /// Counts the session's modified beneficiaries rather than the displayed elements.
        /// </summary>
        private bool ShouldShowBanner => _session.ModifiedBeneficiariesData.Count >= MaximumBeneficiaryNumber;

        public void SetUp(Action continueAction, Action<int> editAction, Action addAction)
        {
            _continueAction = continueAction;
            _editAction = editAction;
            _addAction = addAction;

            // gets the existing beneficiaries from the pending details
            _session = _sessionRepository.Get<ManageBeneficiariesSession>().GetAwaiter().GetResult();
            // A list is seeded only when no modified beneficiaries are held, one
            // ModifiedBeneficiary per existing beneficiary in the same order; a session that
            // already holds edits keeps them.
            if (_session.ModifiedBeneficiariesData.IsEmpty())
            {
                _session.ModifiedBeneficiariesData = new List<ModifiedBeneficiary>();

                for (int i = 0; i < _session.ExistingBeneficiariesData.Count; i++)
                {
                    _session.ModifiedBeneficiariesData.Add(new ModifiedBeneficiary(_session.ExistingBeneficiariesData[i]));
                }
            }

            // Saves the session, including any seeded list, blocking on the task as the load does.
            _sessionRepository.Update(_session).GetAwaiter().GetResult();

            // displays the existing beneficiaries & holds modified beneficiaries from the session
            List<ElementEditableBeneficiaryViewModel> viewModels = new List<ElementEditableBeneficiaryViewModel>();
            for (int i = 0; i < _session.ModifiedBeneficiariesData.Count; i++)
            {
                ModifiedBeneficiary modifiedBeneficiary = _session.ModifiedBeneficiariesData[i];
                // The label comes from the position and the total count: with three beneficiaries
                // the second is formatted with 2 and 3.
                string beneficiaryNumber = string.Format(PensionStrings.BeneficiaryNumberFormat, i + 1, _session.ModifiedBeneficiariesData.Count);
                viewModels.Add(_manageBeneficiaryBehavior.CreateBeneficiaryViewModel(modifiedBeneficiary, beneficiaryNumber,
                    OnPercentageChanged, OnEditClicked, OnDeleteClicked));
            }

            AllocationTotalPercentage = string.Format(PensionStrings.PercentageFormat,
                _manageBeneficiaryBehavior.GetTotalAllocated(_session.ModifiedBeneficiariesData));

            BeneficiariesElements = new ObservableList<ElementViewModel>(viewModels);
            BeneficiariesElementsCount = BeneficiariesElements.Count;

            // Built last because both the banner's text and its visibility read the loaded
            // session.
            CreateBanner();
        }

        /// <summary>
        /// Processes either a new modified beneficiary or an edited existing modified beneficiary depending on pending transactions.
        /// </summary>
        public void ProcessPendingTransactions()
        {
            // Nothing happens without a pending id. The footer is refreshed first, and the id is
            // cleared afterwards so that a repeated call does nothing.
            if (_session.PendingId != null)
            {
                RefreshFooter();

                ModifiedBeneficiary modifiedBeneficiaryPending = GetModifiedBeneficiaryFromId(_session.PendingId);
                // An id that matches no modified beneficiary changes no element, but the id is
                // still cleared.
                if (modifiedBeneficiaryPending != null)
                {
                    // A displayed element with the same id means an edit; no such element means a
                    // new beneficiary.
                    ElementEditableBeneficiaryViewModel elementReferenceBeforeAction = GetElementBeneficiaryFromId(_session.PendingId);
                    ProcessModifiedBeneficiaryData(elementReferenceBeforeAction, modifiedBeneficiaryPending);
                }

                _session.PendingId = null;
            }
        }

        private void ProcessModifiedBeneficiaryData(ElementEditableBeneficiaryViewModel existingBeneficiaryElement,
            ModifiedBeneficiary modifiedBeneficiary)
        {
            if (existingBeneficiaryElement != null)
            {
                UpdateExistingBeneficiary(existingBeneficiaryElement, modifiedBeneficiary);
            }
            else
            {
                AddNewBeneficiary(modifiedBeneficiary);
            }
        }

        private void UpdateExistingBeneficiary(ElementEditableBeneficiaryViewModel existingBeneficiaryElement,
            ModifiedBeneficiary modifiedBeneficiary)
        {
            // The element was found in this same list, so its index is valid for the replacement
            // below.
            int indexOfBeneficiaryInList = BeneficiariesElements.IndexOf(existingBeneficiaryElement);

            ElementEditableBeneficiaryViewModel beneficiaryElement = _manageBeneficiaryBehavior.CreateBeneficiaryViewModel(modifiedBeneficiary,
                CreateBeneficiaryNumber(indexOfBeneficiaryInList), OnPercentageChanged, OnEditClicked, OnDeleteClicked);

            // The replacement keeps the old position, so no other label has to change.
            BeneficiariesElements[indexOfBeneficiaryInList] = beneficiaryElement;
        }

        private void AddNewBeneficiary(ModifiedBeneficiary modifiedBeneficiary)
        {
            // The empty label is temporary; the loop below numbers every element once the list has
            // its final size.
            ElementEditableBeneficiaryViewModel beneficiaryElement = _manageBeneficiaryBehavior.CreateBeneficiaryViewModel(modifiedBeneficiary,
                string.Empty, OnPercentageChanged, OnEditClicked, OnDeleteClicked);

            // The new beneficiary goes to the top, so every label shifts: with two elements
            // already shown, the new one becomes 1 of 3 and the old ones become 2 and 3.
            BeneficiariesElements.Insert(0, beneficiaryElement);

            for (int i = 0; i < BeneficiariesElements.Count; i++)
            {
                // The direct cast requires every element to be an
                // ElementEditableBeneficiaryViewModel, which is the only type SetUp and this class
                // insert.
                var existingBeneficiaryElementToUpdate = (ElementEditableBeneficiaryViewModel)BeneficiariesElements[i];
                existingBeneficiaryElementToUpdate.BeneficiaryNumber = CreateBeneficiaryNumber(i);
            }

            BeneficiariesElementsCount = BeneficiariesElements.Count;
        }

        /// <summary>
        /// Reads the current element count, so it must be called only after the list has reached
        /// its final size.
        /// </summary>
        private string CreateBeneficiaryNumber(int indexOfBeneficiary) => string.Format(
            PensionStrings.BeneficiaryNumberFormat, indexOfBeneficiary + 1, BeneficiariesElements.Count);

        private void CreateBanner()
        {
            // On tablets the banner text carries the contact number and Dismiss sits on the
            // trailing side with no call action. On other devices Dismiss is the leading action
            // and Call Us is the trailing one.
            bool isTablet = _deviceInfo.DeviceIdiom == DeviceIdiom.Tablet;

            BannerViewModel = isTablet
                ? new ElementBannerViewModel(imageData: null, text: string.Format(PensionStrings.BeneficiaryLimitBannerTabletTextFormat, _session.ContactNumber),
                leadingAction: null, trailingAction: GetDismissAction(), visible: ShouldShowBanner)
                : new ElementBannerViewModel(imageData: null, text: PensionStrings.BeneficiaryLimitBannerText,
                leadingAction: GetDismissAction(),
                trailingAction: GetCallUsBannerAction(),
                visible: ShouldShowBanner);
        }

        /// <summary>
        /// Visibility is computed only when CreateBanner runs, and Dismiss hides the banner until
        /// it is built again.
        /// </summary>
        private Tuple<string, IAsyncCommand> GetDismissAction() => new Tuple<string, IAsyncCommand>(CommonStrings.Dismiss,
                new NonMvvmCrossAsyncCommand(() =>
                {
                    RaiseUserEvent(ManageBeneficiariesEventType.LimitDismissTapped);
                    BannerViewModel.Visible = false;
                    return Task.CompletedTask;
                }));

        private Tuple<string, IAsyncCommand> GetCallUsBannerAction() => new Tuple<string, IAsyncCommand>(CommonStrings.CallUs,
                new NonMvvmCrossAsyncCommand(() => CallUsAction(ManageBeneficiariesEventType.LimitCallTapped)));

        private void OnPercentageChanged(ModifiedBeneficiary beneficiary, string percentage)
        {
            // Stores the parsed value back as a string, so the text kept on the beneficiary is the
            // normalised number, then recomputes the footer.
            beneficiary.Beneficiary.PercentageOfBeneficiary = _manageBeneficiaryBehavior
                .ParsePercentage(percentage).ToString();
            RefreshFooter();
        }

        private void RefreshFooter()
        {
            // Compares the original beneficiaries with the edited ones so that Continue stays
            // disabled when nothing differs.
            bool changesMade = _manageBeneficiaryBehavior.ChangesMade(_session.ExistingBeneficiariesData,
                _session.ModifiedBeneficiariesData);

            var totalAllocation = _manageBeneficiaryBehavior.GetTotalAllocated(_session.ModifiedBeneficiariesData);
            AllocationTotalPercentage = string.Format(PensionStrings.PercentageFormat, totalAllocation);

            // A valid state is valid shares summing to exactly 100, or an empty list. Either
            // clears the error and lets Continue follow changesMade, so removing every beneficiary
            // can still be continued if that counts as a change.
            if ((_manageBeneficiaryBehavior.IsValidShares(_session.ModifiedBeneficiariesData) && totalAllocation == 100) || !_session.ModifiedBeneficiariesData.Any())
            {
                FooterError = null;
                ContinueActionViewModel.Enabled = changesMade;
                return;
            }

            // A total of 130 shows the over-allocated error filled with 30.
            if (totalAllocation > 100)
            {
                FooterError = string.Format(PensionStrings.BeneficiaryFooterErrorOverAllocatedFormat, totalAllocation - 100);
                ContinueActionViewModel.Enabled = false;
                return;
            }

            // A total of 70 shows the under-allocated error filled with 30. A total of exactly 100
            // with invalid shares also lands here, filled with 0.
            FooterError = string.Format(PensionStrings.BeneficiaryFooterErrorUnderAllocatedFormat, 100 - totalAllocation);
            ContinueActionViewModel.Enabled = false;
        }

        private void OnEditClicked(ModifiedBeneficiary beneficiary)
        {
            RaiseUserEvent(ManageBeneficiariesEventType.EditTapped);

            // The edit callback receives the position in the session's list, not in the element
            // list. When the beneficiary is not found there is no navigation, although the event
            // has already been raised.
            int indexOfBeneficiary = _session.ModifiedBeneficiariesData.IndexOf(beneficiary);

            if (indexOfBeneficiary == -1)
            {
                return;
            }

            _editAction?.Invoke(indexOfBeneficiary);
        }

        private void OnDeleteClicked(ModifiedBeneficiary beneficiary)
        {
            RaiseUserEvent(ManageBeneficiariesEventType.DeleteTapped);

            // Deletion happens only through Yes; Cancel just reports its event.
            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = string.Format(PensionStrings.DeleteConfirmationPopupTitle, beneficiary.Beneficiary.Name),
                NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.Cancel, new NonMvvmCrossAsyncCommand(() =>
                {
                    RaiseUserEvent(ManageBeneficiariesEventType.DeleteCancelTapped);
                    return Task.CompletedTask;
                })),
                PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Yes, new NonMvvmCrossAsyncCommand(() => DeleteBeneficiary(beneficiary)))
            });
        }

        private async Task DeleteBeneficiary(ModifiedBeneficiary beneficiary)
        {
            RaiseUserEvent(ManageBeneficiariesEventType.DeleteConfirmTapped);

            var elementToBeRemoved = GetElementBeneficiaryFromId(beneficiary.Id);
            var modifiedBeneficiaryToBeRemoved = GetModifiedBeneficiaryFromId(beneficiary.Id);

            // Removal happens only when both the element and the data are found by id, which keeps
            // the two lists parallel.
            if (elementToBeRemoved != null && modifiedBeneficiaryToBeRemoved != null)
            {
                BeneficiariesElements.Remove(elementToBeRemoved);
                BeneficiariesElementsCount = BeneficiariesElements.Count;

                _session.ModifiedBeneficiariesData.Remove(modifiedBeneficiaryToBeRemoved);

                // The session is saved before the labels are renumbered and the footer is
                // refreshed.
                await _sessionRepository.Update(_session);

                // renumber to avoid gaps
                for (int i = 0; i < BeneficiariesElements.Count; i++)
                {
                    ElementViewModel element = BeneficiariesElements[i];

                    // The pattern match skips any element that is not a beneficiary, unlike the
                    // direct cast in AddNewBeneficiary.
                    if (element is ElementEditableBeneficiaryViewModel elementBeneficiaryViewModel)
                    {
                        elementBeneficiaryViewModel.BeneficiaryNumber = string.Format(
                            PensionStrings.BeneficiaryNumberFormat, i + 1, BeneficiariesElements.Count);
                    }
                }

                RefreshFooter();
            }
        }

        /// <summary>
        /// Returns null when no element has the id and throws when more than one does.
        /// </summary>
        private ElementEditableBeneficiaryViewModel GetElementBeneficiaryFromId(Guid? id) => BeneficiariesElements
            .Where(e => e is ElementEditableBeneficiaryViewModel)
            .Cast<ElementEditableBeneficiaryViewModel>()
            .ToList()
            .SingleOrDefault(e => e.Id == id);

        /// <summary>
        /// Returns null when no modified beneficiary has the id and throws when more than one does.
        /// </summary>
        private ModifiedBeneficiary GetModifiedBeneficiaryFromId(Guid? id) => _session.ModifiedBeneficiariesData
           .SingleOrDefault(d => d.Id == id);

        private Task AddAction()
        {
            // Navigation is left to the host callback, and the result comes back later through
            // ProcessPendingTransactions.
            _addAction?.Invoke();
            return Task.CompletedTask;
        }

        private Task CallUsAction(ManageBeneficiariesEventType eventType)
        {
            RaiseUserEvent(eventType);

            // Dials the number stored in the session, so SetUp must have run.
            _confirmationDialer.Dial(new ConfirmationDialerCallModel
            {
                PhoneNumber = _session.ContactNumber
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// The command argument is ignored.
        /// </summary>
        private Task ContinueAction(string arg)
        {
            RaiseUserEvent(ManageBeneficiariesEventType.ContinueTapped);

            _continueAction?.Invoke();
            return Task.CompletedTask;
        }

        private Task ExitAction()
        {
            // The exit tap is reported before confirmation. Only OK runs the session's
            // ExitConfirmedAction; Cancel does nothing.
            RaiseUserEvent(ManageBeneficiariesEventType.ExitTapped);

            _simplePopupPresenter.ShowAlert(new AlertViewModel
            {
                Title = PensionStrings.ManageBeneficiariesExitTitle,
                Message = PensionStrings.ManageBeneficiariesExitDetail,
                NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.Cancel,
                    new NonMvvmCrossAsyncCommand(() => Task.CompletedTask)),
                PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        _session.ExitConfirmedAction?.Invoke();
                        return Task.CompletedTask;
                    }))
            });

            return Task.CompletedTask;
        }

        private void RaiseUserEvent(ManageBeneficiariesEventType eventType)
        {
            UserEvent?.Invoke(this, eventType);
        }
    }
}
