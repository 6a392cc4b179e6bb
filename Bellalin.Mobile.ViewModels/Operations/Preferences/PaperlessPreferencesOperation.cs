/*
 * Runs the paperless preferences part of a screen and reports every change to its containing view
 * model. Initialize subscribes to four event bus events and then asks the behavior to fetch
 * preferences. The retrieval handlers build the element list: one switch per document type, or an
 * online-only row for some types. Toggles are recorded in the shared toggle cache and drive the
 * save button and an extra online-change row for canary motor or home switches. Save sends the
 * cache, and an update success hands InitializeElements to the model so the list can be rebuilt.
 */
namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Disposables;
    using System.Threading.Tasks;
    using Application.Support.Async.Command;
    using Application.Support.Bus;
    using Application.Support.Extensions;
    using Behaviors.Preferences;
    using Models.Communication;
    using Models.Customer;
    using Models.Events;
    using Presentation.Elements;
    using Repositories;
    using Resources.Preferences;
    using Support.Preferences;

    public class PaperlessPreferencesOperation : BaseViewModelOperation, IPaperlessPreferencesOperation
    {
        /// <summary>
        /// Document types in this list get an action row that edits them online (see
        /// GetPreferencesForDisplay) instead of an in-app switch.
        /// </summary>
        private static readonly List<string> MyMoneyDocumentTypes = new List<string>
        {
            PaperlessPreferencesDisplayNames.MyMoney,
            PaperlessPreferencesDisplayNames.DirectInvestments,
            PaperlessPreferencesDisplayNames.AdvisedInvestments
        };

        private const string IconNameChangePreferencesOnline = "icon_change_preferences";

        /// <summary>
        /// Holds the displayed rows; toggle handling edits this list in place and then raises a
        /// change for Elements by hand, because only the setter raises it automatically.
        /// </summary>
        private IList<ElementViewModel> _elements;
        private bool _isSaveEnabled;
        private bool _isSaveVisible;

        private readonly ICommunicationPreferencesBehavior
            _communicationPreferencesBehavior;
        private readonly ICommunicationPreferencesToggleCache
            _communicationPreferencesToggleCache;
        private readonly IPaperlessPreferencesResources
            _paperlessPreferencesResources;
        private CompositeDisposable
            _compositeDisposables;
        private readonly IBasicRepository<Customer> 
            _customerRepository;
        private readonly IEventBus
            _eventBus;
        private PaperlessPreferencesOperationModel
            _paperlessPreferencesOperationModel;

        /// <summary>
        /// A new command instance is created each time the property is read.
        /// </summary>
        public IAsyncCommand SavePreferencesCommand => new NonMvvmCrossAsyncCommand(ExecuteSavePreferencesCommand);

        /// <summary>
        /// Enabled only while at least one switch's current state matches the toggle cache (see
        /// DetermineSaveEnabledState); reset to false on every reload.
        /// </summary>
        public bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            private set
            {
                _isSaveEnabled = value;
                RaisePropertyChangedForContainingViewModel(nameof(IsSaveEnabled));
            }
        }

        public bool IsSaveVisible
        {
            get => _isSaveVisible;
            private set
            {
                _isSaveVisible = value;
                RaisePropertyChangedForContainingViewModel(nameof(IsSaveVisible));
            }
        }

        public IList<ElementViewModel> Elements
        {
            get => _elements;
            private set
            {
                _elements = value;
                RaisePropertyChangedForContainingViewModel(nameof(Elements));
            }
        }

        public PaperlessPreferencesOperation(
            ICommunicationPreferencesBehavior communicationPreferencesBehavior,
            ICommunicationPreferencesToggleCache communicationPreferencesToggleCache,
            IPaperlessPreferencesResources paperlessPreferencesResources,
            IBasicRepository<Customer> customerRepository,
            IEventBus eventBus)
        {
            _communicationPreferencesBehavior = communicationPreferencesBehavior;
            _communicationPreferencesToggleCache = communicationPreferencesToggleCache;
            _paperlessPreferencesResources = paperlessPreferencesResources;
            _customerRepository = customerRepository;
            _eventBus = eventBus;
        }

        /// <summary>
        /// The null check covers Dispose being called before Initialize has created the
        /// subscription container.
        /// </summary>
        public void Dispose() =>
            _compositeDisposables?.Dispose();

        /// <summary>
        /// Requires the model to be set before anything else, because every handler and
        /// InitializeElements call back into it.
        /// </summary>
        public async Task Initialize(
            PaperlessPreferencesOperationModel paperlessPreferencesOperationModel)
        {
            _paperlessPreferencesOperationModel = paperlessPreferencesOperationModel;
            // Must exist before SubscribeToBusEvents, which adds each subscription to it.
            _compositeDisposables = new CompositeDisposable();
            // Subscribing before InitializeElements means the retrieval result events raised by
            // the behavior are already handled when they arrive.
            SubscribeToBusEvents();
            await InitializeElements();
        }
        
        /// <summary>
        /// Builds the full screen: a fixed block of information text, headers and three
        /// pre-confirmed benefit rows, then the preference rows between two dividers, then a
        /// closing strap line. Save becomes visible here but stays disabled until a toggle enables
        /// it.
        /// </summary>
        private void HandleCommunicationPreferencesRetrievalSuccessEvent(
            CommunicationPreferencesRetrievalSuccessEvent communicationPreferencesRetrievalSuccessEvent)
        {
            var handleCommunicationPreferencesRetrievalViewModels = new List<ElementViewModel>
            {
                new ElementTextViewModel(_paperlessPreferencesResources.PreferencesInformationMessage),
                new ElementTextViewModel(_paperlessPreferencesResources.WhyChoosePaperlessHeader,
                    ElementTextStyle.Header),
                new ElementConfirmableTextViewModel(_paperlessPreferencesResources.HelpTheEnvironment,
                    null, default, ConfirmationStatus.Selected,
                    elementMargins: default),
                new ElementConfirmableTextViewModel(_paperlessPreferencesResources.ReduceThePaperwork,
                    null, default, ConfirmationStatus.Selected,
                    elementMargins: default),
                new ElementConfirmableTextViewModel(_paperlessPreferencesResources.CheckYourDocumentsOnTheGo,
                    null, default, ConfirmationStatus.Selected,
                    elementMargins: default),
                new ElementTextViewModel(_paperlessPreferencesResources.GoPaperlessHeader,
                    ElementTextStyle.Header),
                new ElementTextViewModel(_paperlessPreferencesResources.TurnYourPoliciesOnSubTitle),
                new ElementDividerViewModel()
            };

            var preferencesForDisplay = GetPreferencesForDisplay(communicationPreferencesRetrievalSuccessEvent);
            handleCommunicationPreferencesRetrievalViewModels.AddRange(preferencesForDisplay);
            handleCommunicationPreferencesRetrievalViewModels.Add(new ElementDividerViewModel());
            handleCommunicationPreferencesRetrievalViewModels.Add(
                new ElementTextViewModel(_paperlessPreferencesResources.FurtherPreferencesInformationMessage,
                    ElementTextStyle.StrapLine));

            Elements = handleCommunicationPreferencesRetrievalViewModels;
            IsSaveVisible = true;
            // The model is told of success only after Elements and IsSaveVisible are set.
            _paperlessPreferencesOperationModel.RetrievalSuccessAction();
        }

        /// <summary>
        /// Replaces the whole list with a single message whose link runs the model's onward
        /// journey, and hides and disables save.
        /// </summary>
        private void HandleCommunicationPreferencesRetrievalFailedEvent(
            CommunicationPreferencesRetrievalFailedEvent communicationPreferencesRetrievalFailedEvent)
        {
            var elementsToFailToRetrieveDisplay = new List<ElementViewModel>
            {
                new ElementLinksViewModel(
                    new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(
                            _paperlessPreferencesResources.Here,
                            new NonMvvmCrossAsyncCommand(ExecuteRetrievalFailedOnwardJourney))
                    },
                    _paperlessPreferencesResources.PreferencesRetrievalErrorMessage)
            };

            Elements = elementsToFailToRetrieveDisplay;
            IsSaveEnabled = false;
            IsSaveVisible = false;
            _paperlessPreferencesOperationModel.RetrievalFailedAction();
        }

        private async Task ExecuteRetrievalFailedOnwardJourney() =>
            await _paperlessPreferencesOperationModel.RetrievalFailedOnwardJourneyAction();

        /// <summary>
        /// Update failure only notifies the model; the displayed elements and the cache are left as
        /// they are.
        /// </summary>
        private void HandleCommunicationPreferencesUpdateFailedEvent(
            CommunicationPreferencesUpdateFailedEvent communicationPreferencesUpdateFailedEvent) =>
            _paperlessPreferencesOperationModel.UpdateFailedAction();

        /// <summary>
        /// Passes InitializeElements along with the updated preferences so the model can trigger a
        /// fresh retrieval.
        /// </summary>
        private void HandleCommunicationPreferencesUpdatedEvent(
            CommunicationPreferencesUpdatedEvent communicationPreferencesUpdatedEvent) =>
            _paperlessPreferencesOperationModel
                .UpdateSuccessAction(InitializeElements, communicationPreferencesUpdatedEvent.Preferences);

        /// <summary>
        /// The model's saving action is awaited before the request, and the request carries
        /// whatever the toggle cache currently holds as the paperless policy documents.
        /// </summary>
        private async Task ExecuteSavePreferencesCommand()
        {
            await _paperlessPreferencesOperationModel.SavingPreferencesAction();
            await _communicationPreferencesBehavior.UpdateCommunicationPreferences(
                new CommunicationPreferences
                {
                    PaperlessPolicyDocuments = _communicationPreferencesToggleCache.GetCurrentCache
                });
        }

        /// <summary>
        /// Called by a switch when it changes. The cache either has its entry for this document
        /// type removed or gains a new entry for it. Switches whose text contains the Motor or Home
        /// display name, for a customer with a canary product of that kind, also gain or lose a
        /// divider and an online-change row. The save state is recomputed at the end in every case.
        /// </summary>
        private async Task PaperlessPreferenceToggled(
            ElementSwitchInputViewModel elementSwitchInputViewModel,
            bool? isPaperless)
        {
            var toggledSwitchIndex = _elements.IndexOf(elementSwitchInputViewModel);
            var elementSwitchInputViewModelToUpdate = (ElementSwitchInputViewModel) _elements[toggledSwitchIndex];
            // Records the new value on the element in the list; this is the same object the switch
            // passed in, found again by index.
            elementSwitchInputViewModelToUpdate.CachedState = isPaperless;
            // True only when the customer has a canary motor product and this switch's text (its
            // document type) contains the Motor name; the Home flag below works the same way.
            var hasCanaryMotorProduct = await CustomerHasCanaryMotorProduct() &&
                                        elementSwitchInputViewModel.Text.Contains(PaperlessPreferencesDisplayNames.Motor);
            var hasCanaryHomeProduct = await CustomerHasCanaryHomeProducts() &&
                                       elementSwitchInputViewModel.Text.Contains(PaperlessPreferencesDisplayNames.Home);
            // A match for this document type and value means the cache entry is dropped instead of
            // a new one being added.
            if (_communicationPreferencesToggleCache.Contains(
                elementSwitchInputViewModel.DataContext, isPaperless))
            {
                _communicationPreferencesToggleCache.Remove(elementSwitchInputViewModel.DataContext);

                // Each lookup returns null when the customer has no canary product of that kind,
                // so the Contains calls below may be given a null document type.
                var canaryMotorSwitch = GetCanarySwitchElement(PaperlessPreferencesDisplayNames.Motor,
                    await CustomerHasCanaryMotorProduct());
                var canaryHomeSwitch = GetCanarySwitchElement(PaperlessPreferencesDisplayNames.Home,
                    await CustomerHasCanaryHomeProducts());

                // The online row is removed only when neither canary switch still has a cache
                // entry, so it stays while either of them is pending.
                if (!_communicationPreferencesToggleCache.Contains(canaryMotorSwitch?.DataContext) &&
                    !_communicationPreferencesToggleCache.Contains(canaryHomeSwitch?.DataContext))
                {
                    await UpdatePreferencesForCanary(elementSwitchInputViewModel, elementSwitchInputViewModelToUpdate,
                        toggledSwitchIndex);
                }
            }
            else
            {
                _communicationPreferencesToggleCache.Add(
                    new CommunicationPreference
                    {
                        DocumentType = elementSwitchInputViewModel.DataContext,
                        IsPaperless = isPaperless
                    });

                // At most one selectable row is ever inserted, because insertion happens only when
                // none exists; SingleOrDefault relies on that, since it throws on more than one
                // match.
                var doesBellalinOnlineActionAlreadyExist = _elements
                    .SingleOrDefault(e => e is ElementSelectableListItemViewModel) != null;

                var hasCanaryProduct = hasCanaryMotorProduct || hasCanaryHomeProduct;
                
                if (!doesBellalinOnlineActionAlreadyExist && hasCanaryProduct)
                {
                    // With a single switch on screen the extra info and the online row go under
                    // the toggled switch; otherwise they go under the target chosen by
                    // GetElementSwitchInputToUpdateForCanary.
                    if (_elements.Count(e => e is ElementSwitchInputViewModel) == 1)
                    {
                        elementSwitchInputViewModelToUpdate.AdditionalInfoTitle =
                            _paperlessPreferencesResources.BellalinOnlineTitle;
                        elementSwitchInputViewModelToUpdate.AdditionalInfoDescription =
                            _paperlessPreferencesResources.BellalinOnlineDescription;

                        _elements[toggledSwitchIndex] = elementSwitchInputViewModel;
                        // Divider first, then the online row, so the row sits directly below its
                        // switch, separated by a divider.
                        _elements.Insert(toggledSwitchIndex + 1, new ElementDividerViewModel());
                        _elements.Insert(toggledSwitchIndex + 2,
                            new ElementSelectableListItemViewModel(
                                _paperlessPreferencesResources.ChangePreferencesOnline,
                                IconNameChangePreferencesOnline,
                                new NonMvvmCrossAsyncCommand<string>(
                                    _paperlessPreferencesOperationModel.BellalinOnlineAction)));
                    }
                    else
                    {
                        var elementToUpdate = GetElementSwitchInputToUpdateForCanary(
                            await CustomerHasCanaryMotorProduct(), await CustomerHasCanaryHomeProducts());
                        // The index is taken before inserting; replacing the toggled slot does not
                        // shift positions, so the inserts land right after the target, e.g. target
                        // at 11 puts the divider at 12 and the row at 13.
                        var elementToUpdateIndex = _elements.IndexOf(elementToUpdate);
                        
                        elementToUpdate.AdditionalInfoTitle = _paperlessPreferencesResources.BellalinOnlineTitle;
                        elementToUpdate.AdditionalInfoDescription = _paperlessPreferencesResources.BellalinOnlineDescription;

                        _elements[toggledSwitchIndex] = elementSwitchInputViewModel;
                        _elements.Insert(elementToUpdateIndex + 1, new ElementDividerViewModel());
                        _elements.Insert(elementToUpdateIndex + 2,
                            new ElementSelectableListItemViewModel(
                                _paperlessPreferencesResources.ChangePreferencesOnline,
                                IconNameChangePreferencesOnline,
                                new NonMvvmCrossAsyncCommand<string>(
                                    _paperlessPreferencesOperationModel.BellalinOnlineAction)));
                    }

                    // The inserts mutate the existing list, which does not go through the Elements
                    // setter, so the change is raised explicitly.
                    RaisePropertyChangedForContainingViewModel(nameof(Elements));
                }
            }

            IsSaveEnabled = DetermineSaveEnabledState();
        }

        /// <summary>
        /// Returns the canary switch that appears later in the list when both kinds exist. With
        /// motor at index 9 and home at 11, the first local holds 11 and the second holds 9. Since
        /// 11 &gt; 9, home is returned; if the positions are swapped, motor is returned. With only
        /// one kind present that switch is returned, and with neither the result is null.
        /// </summary>
        private ElementSwitchInputViewModel GetElementSwitchInputToUpdateForCanary(bool hasCanaryMotorProduct,
            bool hasCanaryHomeProduct)
        {
            var motorElementSwitch = GetCanarySwitchElement(PaperlessPreferencesDisplayNames.Motor, hasCanaryMotorProduct);
            var homeElementSwitch = GetCanarySwitchElement(PaperlessPreferencesDisplayNames.Home, hasCanaryHomeProduct);

            ElementSwitchInputViewModel elementSwitchInputViewModel = null;

            if (motorElementSwitch != null && homeElementSwitch != null)
            {
                var motorSwitchIndex = _elements.IndexOf(homeElementSwitch);
                var homeSwitchIndex = _elements.IndexOf(motorElementSwitch);

                elementSwitchInputViewModel = motorSwitchIndex > homeSwitchIndex
                    ? homeElementSwitch
                    : motorElementSwitch;
            }
            else if (motorElementSwitch != null)
            {
                elementSwitchInputViewModel = motorElementSwitch;
            }
            else if (homeElementSwitch != null)
            {
                elementSwitchInputViewModel = homeElementSwitch;
            }

            return elementSwitchInputViewModel;
        }

        /// <summary>
        /// Scans every switch and keeps the last one whose text contains the display name. It
        /// returns null when there is no such switch or when the customer has no canary product of
        /// that kind. The match is a case-sensitive substring test on the switch text.
        /// </summary>
        private ElementSwitchInputViewModel GetCanarySwitchElement(string displayName, bool hasCanaryProduct)
        {
            ElementSwitchInputViewModel elementSwitchInputViewModelToUpdate = null;
            foreach (var element in _elements.Where(e => e is ElementSwitchInputViewModel))
            {
                var elementSwitchInputViewModel = (ElementSwitchInputViewModel) element;
                if (elementSwitchInputViewModel.Text.Contains(displayName) && hasCanaryProduct)
                {
                    elementSwitchInputViewModelToUpdate = elementSwitchInputViewModel;
                }
            }

            return elementSwitchInputViewModelToUpdate;
        }

        /// <summary>
        /// Does nothing unless the toggled switch is itself a canary motor or home switch.
        /// Otherwise it clears the extra info on every switch and removes the online row together
        /// with the divider just above it.
        /// </summary>
        private async Task UpdatePreferencesForCanary(ElementSwitchInputViewModel elementSwitchInputViewModel,
            ElementSwitchInputViewModel elementSwitchInputViewModelToUpdate,
            int toggledSwitchIndex)
        {
            var hasCanaryMotorProduct = await CustomerHasCanaryMotorProduct() &&
                                        elementSwitchInputViewModel.Text.Contains(PaperlessPreferencesDisplayNames.Motor);
            var hasCanaryHomeProduct = await CustomerHasCanaryHomeProducts() &&
                                       elementSwitchInputViewModel.Text.Contains(PaperlessPreferencesDisplayNames.Home);
            
            if (hasCanaryHomeProduct || hasCanaryMotorProduct)
            {
                foreach (var element in _elements.Where(e => e is ElementSwitchInputViewModel))
                {
                    var elementSwitch = (ElementSwitchInputViewModel) element;
                    elementSwitch.AdditionalInfoTitle = null;
                    elementSwitch.AdditionalInfoDescription = null;
                }
                _elements[toggledSwitchIndex] = elementSwitchInputViewModelToUpdate;

                var selectableListItemViewModel = _elements
                    .FirstOrDefault(e => e is ElementSelectableListItemViewModel);
                if (selectableListItemViewModel != null)
                {
                    // The divider is removed by position first; the row is then removed by
                    // reference, so the index shift from the first removal does not matter.
                    _elements.RemoveAt(_elements.IndexOf(selectableListItemViewModel) - 1);
                    _elements.Remove(selectableListItemViewModel);
                }
                RaisePropertyChangedForContainingViewModel(nameof(Elements));
            }
        }

        /// <summary>
        /// Returns true as soon as any switch's current state matches the toggle cache for its
        /// document type; later switches are still visited but no longer checked. A list with no
        /// switches yields false.
        /// </summary>
        private bool DetermineSaveEnabledState()
        {
            var saveEnabledState = false;
            foreach (var element in Elements)
            {
                var elementSwitchInputViewModel = element as ElementSwitchInputViewModel;
                if (elementSwitchInputViewModel != null && !saveEnabledState)
                {
                    saveEnabledState = _communicationPreferencesToggleCache.Contains(
                        elementSwitchInputViewModel.DataContext, elementSwitchInputViewModel.SwitchState);
                }
            }

            return saveEnabledState;
        }

        /// <summary>
        /// Expects a non-empty list, since Last throws on an empty sequence. Each switch uses the
        /// document type as both its text and its data context, which is what the Motor and Home
        /// text checks and the cache keys rely on. Three preferences produce preference, divider,
        /// preference, divider, preference, with no divider after the last.
        /// </summary>
        private IEnumerable<ElementViewModel> GetPreferencesForDisplay(
            CommunicationPreferencesRetrievalSuccessEvent retrievalSuccessEvent)
        {
            var getPreferencesForDisplayElementViewModels = new List<ElementViewModel>();
            var communicationPreferences = retrievalSuccessEvent.Preferences.PaperlessPolicyDocuments;
            var lastCommunicationPreference = communicationPreferences.Last();

            foreach (var communicationPreference in communicationPreferences)
            {
                if (MyMoneyDocumentTypes.Contains(communicationPreference.DocumentType))
                {
                    getPreferencesForDisplayElementViewModels.Add(
                        new ElementPreferenceActionViewModel(
                            communicationPreference.DocumentType,
                            new NonMvvmCrossAsyncCommand<string>(
                                _paperlessPreferencesOperationModel.EditMyMoneyPreferencesOnlineAction),
                            _paperlessPreferencesResources.NotAvailableInApp));
                }
                else
                {
                    getPreferencesForDisplayElementViewModels.Add(
                        new ElementSwitchInputViewModel(
                            communicationPreference.DocumentType,
                            communicationPreference.IsPaperless,
                            PaperlessPreferenceToggled,
                            communicationPreference.DocumentType));
                }

                // Compared against the last entry so that no trailing divider is added; the caller
                // then adds its own closing divider.
                if (communicationPreference != lastCommunicationPreference)
                {
                    getPreferencesForDisplayElementViewModels.Add(
                        new ElementDividerViewModel());
                }
            }

            return getPreferencesForDisplayElementViewModels;
        }

        /// <summary>
        /// Clears the list, hides and disables save, and empties the toggle cache before starting a
        /// new fetch, so no pending toggle survives a reload. The result arrives later through the
        /// retrieval success or failure event, not as a return value.
        /// </summary>
        private async Task InitializeElements()
        {
            Elements = null;
            IsSaveEnabled = false;
            IsSaveVisible = false;
            _communicationPreferencesToggleCache.Clear();
            await _paperlessPreferencesOperationModel.LoadingPreferencesAction();
            await _communicationPreferencesBehavior.RetrieveCommunicationPreferences();
        }

        /// <summary>
        /// Each connection is added to the composite container, so a single Dispose releases all
        /// four handlers.
        /// </summary>
        private void SubscribeToBusEvents()
        {
            _eventBus.Connect<CommunicationPreferencesRetrievalSuccessEvent>(
                    HandleCommunicationPreferencesRetrievalSuccessEvent)
                .DisposeWith(_compositeDisposables);
            _eventBus.Connect<CommunicationPreferencesRetrievalFailedEvent>(
                    HandleCommunicationPreferencesRetrievalFailedEvent)
                .DisposeWith(_compositeDisposables);
            _eventBus.Connect<CommunicationPreferencesUpdateFailedEvent>(
                    HandleCommunicationPreferencesUpdateFailedEvent)
                .DisposeWith(_compositeDisposables);
            _eventBus.Connect<CommunicationPreferencesUpdatedEvent>(
                    HandleCommunicationPreferencesUpdatedEvent)
                .DisposeWith(_compositeDisposables);
        }

        /// <summary>
        /// Loads the customer from the repository on every call and returns true if any motor
        /// product reports itself as the canary variant; the toggle handler can call this several
        /// times per toggle.
        /// </summary>
        private async Task<bool> CustomerHasCanaryMotorProduct()
        {
            var customer = await _customerRepository.Get<Customer>();
            var canaryProduct = customer.Products
                .OfType<Models.Products.MotorProduct>()
                .FirstOrDefault(product => product.IsCanaryVariant());

            return canaryProduct != null;
        }

        /// <summary>
        /// Same check as the motor version, applied to home products.
        /// </summary>
        private async Task<bool> CustomerHasCanaryHomeProducts()
        {
            var customer = await _customerRepository.Get<Customer>();
            var canaryProduct = customer.Products
                .OfType<Models.Products.HomeProduct>()
                .FirstOrDefault(product => product.IsCanaryVariant());

            return canaryProduct != null;
        }
    }
}
