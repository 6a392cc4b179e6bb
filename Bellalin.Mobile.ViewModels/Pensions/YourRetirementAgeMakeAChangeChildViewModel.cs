/*
 * Drives a screen where a pension customer picks a new retirement age and submits it. SetUp must
 * run first: it loads the customer and the pension product, fetches the retirement caveats, hands
 * their combined details to the state manager and builds every element view model. After that,
 * picker selections, the read-confirmation checkbox and submit taps each update the state manager
 * and copy its State back into this view model. A submit that passes validation sends the new date
 * through the pension data behavior, then runs the command the caller passed to SetUp. If that
 * change fails, an alert is shown instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Pension.Retirement;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Notification;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class YourRetirementAgeMakeAChangeChildViewModel : BaseChildViewModel, IYourRetirementAgeMakeAChangeChildViewModel
    {
        /// <summary>
        /// Inclusive bounds of the age picker; the lower bound is raised further to one year above
        /// the customer's current age in GetRetirementOptions.
        /// </summary>
        private const int MinRetirementAge = 55;
        private const int MaxRetirementAge = 75;
        /// <summary>
        /// Name of the packaged image shown beside the missing-confirmation error.
        /// </summary>
        private const string IconStatusError = "icon_status_error";
        private const string DateOfBirthMissingMessage = "Customer missing date of birth";
        private const string InvalidProductMessage = "Invalid policy number or product";

        // Injected.
        private readonly IChangeRetirementAgeResources _changeRetirementAgeResources;
        /// <summary>
        /// Source of the Customer record whose profile and products SetUp reads.
        /// </summary>
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IAgeCalculator _ageCalculator;
        /// <summary>
        /// Owns the screen's validation and display state; this class calls its update methods and
        /// then reads back its State.
        /// </summary>
        private readonly IYourRetirementAgeMakeAChangeStateManager _stateManager;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly IRetirementAgeCalculator _retirementAgeCalculator;
        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly ISimplePopupPresenter _popupPresenter;

        // Local data.
        private int _selectedAge = 0;
        private string _policyNumber = string.Empty;
        /// <summary>
        /// Age worked out from the date of birth and the caveats' current date, not from the device
        /// clock; it sets the youngest age the picker offers.
        /// </summary>
        private int _customerAge;
        /// <summary>
        /// The product's non-protected-rights retirement date; UpdateRetirementAge combines it with
        /// _currentRetirementAge and _selectedAge to get the new date.
        /// </summary>
        private DateTime _currentRetirementDate;
        private int _currentRetirementAge;

        // State.
        private YourRetirementAgeMakeAChangeState _state;

        /// <summary>
        /// The caller's command from SetUp, run only after the retirement date change succeeds; the
        /// constructor stores a no-op command so it is never null before SetUp.
        /// </summary>
        private IAsyncCommand<string> _submitCommand;

        /// <summary>
        /// Raised when the user taps submit, before validation runs, and when the user taps the
        /// call-us link.
        /// </summary>
        public event EventHandler<YourRetirementAgeMakeAChangeEventArgs> UserEvent;

        public YourRetirementAgeMakeAChangeState State
        {
            // Falls back to a fresh default state while _state is null, without storing it.
            get => _state ?? new YourRetirementAgeMakeAChangeState();
            set => this.SetPropertyIfChanged(ref _state, value);
        }

        public ElementTextViewModel TitleViewModel { get; private set; }

        public ElementTextViewModel IntroViewModel { get; private set; }

        public ElementContextualNotificationViewModel TwoRetirementAgesInformationViewModel { get; private set; }

        public ElementTextViewModel AgePickerTitleViewModel { get; private set; }

        public ElementPickerViewModel AgePickerViewModel { get; private set; }

        public ElementTextViewModel ErrorAgeNotChangedViewModel { get; private set; }

        public ElementLinksViewModel ErrorAgeWithinSixMonthsViewModel { get; private set; }

        public ElementTextViewModel ImportantInformationTitleViewModel { get; private set; }

        public ElementContextualNotificationViewModel ImportantInformationChangedViewModel { get; private set; }

        public ElementNotificationPanelViewModel LifestageInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel LifetimeInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel AnnuityInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel PaymentsWillContinueInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel PremiumWaiverWontApplyInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel MvrAppliesInformationViewModel { get; private set; }

        public ElementNotificationPanelViewModel MvrFreeInformationViewModel { get; private set; }

        public ElementCheckBoxViewModel ImportantInformationConfirmationViewModel { get; private set; }

        public ElementTextWithLeadingImageViewModel ImportantInformationConfirmationErrorViewModel { get; private set; }

        public ElementActionViewModel SubmitViewModel { get; private set; }

        public ElementActionViewModel NeedHelpViewModel { get; private set; }

        public YourRetirementAgeMakeAChangeChildViewModel(
            IChangeRetirementAgeResources changeRetirementAgeResources,
            IBasicRepository<Customer> customerRepository,
            IAgeCalculator ageCalculator,
            IYourRetirementAgeMakeAChangeStateManager stateManager,
            IConfirmationDialer confirmationDialer,
            IRetirementAgeCalculator retirementAgeCalculator,
            IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            ISimplePopupPresenter popupPresenter)
        {
            // Placeholder so UpdateRetirementAge has a command to run even if SetUp has not
            // replaced it.
            _submitCommand = new NonMvvmCrossAsyncCommand<string>(s => Task.CompletedTask);
            _changeRetirementAgeResources = changeRetirementAgeResources;
            _customerRepository = customerRepository;
            _ageCalculator = ageCalculator;
            _stateManager = stateManager;
            _confirmationDialer = confirmationDialer;
            _retirementAgeCalculator = retirementAgeCalculator;
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _popupPresenter = popupPresenter;
        }

        /// <summary>
        /// Loads the data, prepares the state manager and builds the element view models. It throws
        /// InvalidOperationException if the customer has no date of birth, if the policy number
        /// does not resolve to a PensionProduct with a non-protected-rights retirement date, or if
        /// the caveats come back empty.
        /// </summary>
        public async Task SetUp(string policyNumber, IAsyncCommand<string> submitCommand,
            IAsyncCommand<string> needHelpCommand)
        {
            var customer = await _customerRepository.Get<Customer>();

            // Prepare data.
            if (!customer.Profile.DateOfBirth.HasValue)
            {
                throw new InvalidOperationException(DateOfBirthMissingMessage);
            }

            // The as-cast yields null for a product that is not a PensionProduct, so that case
            // goes to the same exception as an unknown policy number.
            var product = customer.GetProduct(policyNumber) as PensionProduct;

            if (null == product || !product.RetirementDateNonProtectedRights.HasValue)
            {
                throw new InvalidOperationException(InvalidProductMessage);
            }

            // Only the returned flag is used; the two out ages are not read in this method.
            var hasTwoRetirementAges =
                _retirementAgeCalculator.HasBothNonProtectedAndFormerProtectedRights(customer, product,
                    out var nonProtectedRightsRetirementAge, out var formerProtectedRightsRetirementAge);

            // Fetched before the age calculation because the caveats supply the current date used
            // for it.
            var caveats = await GetChangeRetirementDateCaveats(product.SecurePolicyNumber);

            _customerAge = _ageCalculator.Calculate(customer.Profile.DateOfBirth.Value, caveats.CurrentDateTime);
            _currentRetirementDate = product.RetirementDateNonProtectedRights.Value;
            _currentRetirementAge = product.RetirementAge;
            _policyNumber = product.SecurePolicyNumber;

            var accountType = RetirementAgeAccountType.Unknown;

            // Calsaro is checked first, so a product matching both providers is treated as
            // Calsaro; a product matching neither stays Unknown.
            if (product.IsPensionWithProvider("Calsaro"))
            {
                accountType = RetirementAgeAccountType.Calsaro;
            }
            else if (product.IsPensionWithProvider("Diligenta"))
            {
                accountType = RetirementAgeAccountType.Diligenta;
            }

            // Must happen before _state is read and before any picker or checkbox callback, since
            // those all go through the state manager.
            _stateManager.SetUp(new RetirementAgeChangeInformation
            {
                AccountType = accountType,
                DateOfBirth = customer.Profile.DateOfBirth.Value,
                CurrentDate = caveats.CurrentDateTime,
                CurrentRetirementAge = product.RetirementAge,
                HasTwoRetirementAges = hasTwoRetirementAges,
                Caveats = caveats
            });

            _state = _stateManager.State;

            // The caller's command is kept for after a successful change. The parameter is then
            // reassigned, so SubmitViewModel below wraps this class's own SubmitCommand rather
            // than the caller's.
            _submitCommand = submitCommand;
            submitCommand = new NonMvvmCrossAsyncCommand<string>(SubmitCommand);


            // A single call-us link list, shared by the within-six-months error and the
            // payments-will-continue panel, so both links go to CallUsCommand.
            var homeUsLinkCommands = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_changeRetirementAgeResources.ChangeAgeCallUsLinkText,
                    new NonMvvmCrossAsyncCommand(CallUsCommand))
            };

            // View models.
            TitleViewModel = new ElementTextViewModel(_changeRetirementAgeResources.ChangeAgeTitle,
                ElementTextStyle.PrimaryTitle);
            IntroViewModel = new ElementTextViewModel(_changeRetirementAgeResources.ChangeAgeIntroText,
                ElementTextStyle.Paragraph);
            TwoRetirementAgesInformationViewModel = new ElementContextualNotificationViewModel(ContextualStatus.Info,
                _changeRetirementAgeResources.ChangeAgeInformationTwoRetirementAges);

            AgePickerTitleViewModel =
                new ElementTextViewModel(_changeRetirementAgeResources.ChangeAgeSelectionTitle,
                    ElementTextStyle.DataEntryLabel, Alignment.Start);

            // Options come from the customer's age, and the initial selection is the product's
            // current retirement age as text. AgeOptionSelected handles picks and
            // AgeOptionValidation decides whether the picker shows as valid.
            AgePickerViewModel = new ElementPickerViewModel(null, GetRetirementOptions(_customerAge),
                AgeOptionSelected, ElementListInputStyle.Default, product.RetirementAge.ToString(),
                new Tuple<Func<string, bool>, ElementLinksViewModel>(AgeOptionValidation, default), true);

            ErrorAgeNotChangedViewModel = new ElementTextViewModel(_changeRetirementAgeResources.ChangeAgeErrorRetirementAgeUnchangedText,
                ElementTextStyle.ErrorMessage);

            ErrorAgeWithinSixMonthsViewModel = new ElementLinksViewModel(homeUsLinkCommands,
                _changeRetirementAgeResources.ChangeAgeErrorRetirementWithinSixMonthsText, true, style: ElementTextStyle.ErrorMessage);

            ImportantInformationTitleViewModel =
                new ElementTextViewModel(_changeRetirementAgeResources.ChangeAgeImportantInformationTitle,
                    ElementTextStyle.Information);

            ImportantInformationChangedViewModel =
                new ElementContextualNotificationViewModel(ContextualStatus.Action,
                    _changeRetirementAgeResources.ChangeRetirementAgeImportantInformationChangedText, true);
            // Closing this notification is recorded in the state manager by
            // OnImportantInformationChangedClosed.
            ImportantInformationChangedViewModel.UserRequestedClose += OnImportantInformationChangedClosed;

            LifestageInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgeLifestageTitle,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgeLifestageText),
                expandableSections: new List<NotficationPanelExpandableViewModel>()
                {
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeLifestageSection1Title,
                        _changeRetirementAgeResources.ChangeAgeLifestageSection1Text, null)
                });

            LifetimeInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgeLifetimeTitle,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgeLifetimeText),
                expandableSections: new List<NotficationPanelExpandableViewModel>()
                {
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeLifetimeSection1Title,
                        _changeRetirementAgeResources.ChangeAgeLifetimeSection1Text, null)
                });

            AnnuityInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgeAnnuityInformationTitle,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgeAnnuityInformationText));

            PaymentsWillContinueInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgePaymentsWillContinueInformationText,
                description: new ElementLinksViewModel(homeUsLinkCommands,
                    _changeRetirementAgeResources.ChangeAgePaymentsWillContinueInformationDetailText, true));

            PremiumWaiverWontApplyInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgePremiumWaiverWontApplyInformationText,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgePremiumWaiverWontApplyInformationDetailText),
                expandableSections: new List<NotficationPanelExpandableViewModel>()
                {
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeWhatIsAPremiumWaiverText,
                        _changeRetirementAgeResources.ChangeAgeWhatIsAPremiumWaiverDetailText, null)
                });

            MvrAppliesInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgeMvrAppliesInformationText,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgeMvrAppliesInformationDetailText),
                elementStyle: ContextualStatus.Action,
                expandableSections: new List<NotficationPanelExpandableViewModel>()
                {
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection1Text,
                        _changeRetirementAgeResources.ChangeAgeMvrAppliesSection1DetailText, null),
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection2Text,
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection2DetailText,
                        null),
                });

            MvrFreeInformationViewModel = new ElementNotificationPanelViewModel(
                _changeRetirementAgeResources.ChangeAgeMvrFreeInformationText,
                description: new ElementLinksViewModel(null, _changeRetirementAgeResources.ChangeAgeMvrFreeInformationDetailText),
                elementStyle: ContextualStatus.InformationSpecial,
                expandableSections: new List<NotficationPanelExpandableViewModel>()
                {
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection1Text,
                        _changeRetirementAgeResources.ChangeAgeMvrFreeSection1DetailText, null),
                    new NotficationPanelExpandableViewModel(
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection2Text,
                        _changeRetirementAgeResources.ChangeAgeMvrSharedSection2DetailText, null),
                });

            // Checkbox text with an empty link list; its state changes feed the read-confirmation
            // flag in the state manager.
            ImportantInformationConfirmationViewModel = new ElementCheckBoxViewModel(
                new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(),
                    _changeRetirementAgeResources.ChangeAgeInformationReadConfirmationText));

            // Each tick or untick is forwarded to the state manager so the next Validate call sees
            // it.
            ImportantInformationConfirmationViewModel.CheckBoxStateChange +=
                ImportantInformationConfirmationViewModelOnCheckBoxStateChange;

            ImportantInformationConfirmationErrorViewModel = new ElementTextWithLeadingImageViewModel(
                _changeRetirementAgeResources.ChangeAgeErrorConfirmationRequiredText, ElementTextStyle.ErrorMessage,
                new ImageData(ImageSource.Package, IconStatusError), LeadingImageSize.Tiny);

            // default(CallToActionStyleType) gives the enum's zero value as the style.
            SubmitViewModel = new ElementActionViewModel(submitCommand, default(CallToActionStyleType), _changeRetirementAgeResources.ChangeAgeSubmitText);
            NeedHelpViewModel = new ElementActionViewModel(needHelpCommand, CallToActionStyleType.NeedHelp, _changeRetirementAgeResources.ChangeAgeNeedHelpText);
        }

        /// <summary>
        /// Builds the picker's age strings from max(55, customerAge + 1) up to 75 inclusive. For
        /// example, age 60 gives "61" to "75" (15 entries), age 40 gives "55" to "75" (21 entries),
        /// and age 75 or older gives an empty list.
        /// </summary>
        private IList<string> GetRetirementOptions(int customerAge)
        {
            var list = new List<string>();
            var minAge = Math.Max(MinRetirementAge, customerAge + 1);
            for (var i = minAge; i <= MaxRetirementAge; i++)
            {
                list.Add(i.ToString());
            }

            return list;
        }

        /// <summary>
        /// Text that does not parse as an integer is ignored, leaving _selectedAge and State
        /// unchanged.
        /// </summary>
        private void AgeOptionSelected(string dataContext, string text)
        {
            if (int.TryParse(text, out var number))
            {
                _selectedAge = number;
                // The state manager works out the error flags for the new age, and State is then
                // refreshed from it so the view updates.
                _stateManager.UpdateRetirementAge(_selectedAge);
                State = _stateManager.State;
            }
        }

        /// <summary>
        /// Ignores the text it is given. It reports valid only when the state manager currently
        /// flags neither an unchanged age nor an age that is too soon.
        /// </summary>
        private bool AgeOptionValidation(string text)
        {
            return !_stateManager.State.ErrorRetirementAgeNotChanged && !_stateManager.State.ErrorRetirementAgeTooSoon;
        }

        /// <summary>
        /// On a passing Validate the change is sent to the server. On failure, State is refreshed
        /// so the view shows the errors the state manager has just set.
        /// </summary>
        private async Task SubmitCommand(string arg)
        {
            UserEvent?.Invoke(this, new YourRetirementAgeMakeAChangeEventArgs(YourRetirementAgeMakeAChangeEventType.SubmitTapped));

            if (_stateManager.Validate())
            {
                await UpdateRetirementAge(arg);
            }
            else
            {
                State = _stateManager.State;
            }
        }

        /// <summary>
        /// Shows a progress popup while the new date is worked out and sent, and dismisses it
        /// before the result is checked.
        /// </summary>
        private async Task UpdateRetirementAge(string arg)
        {
            await _popupPresenter.ShowProgressAsync(CommonStrings.FirstLoadingMessage);

            // Derives the new date from the current date and age plus the age the user picked.
            var newRetirementDate = _ageCalculator.CalculateRetirementDate(_currentRetirementDate,
                _currentRetirementAge, _selectedAge);
            var result = await _pensionDetailsDataBehavior.ChangeRetirementDate(_policyNumber, newRetirementDate);
            await _popupPresenter.DismissProgressAsync();
            // A result with an Error gets an alert whose OK button does nothing. Otherwise the
            // caller's command runs, with a null argument passed on as an empty string.
            if (result.Error != null)
            {
                _popupPresenter.ShowAlert(new AlertViewModel
                {
                    Title = _changeRetirementAgeResources.ChangeAgeFailedTitle,
                    Message = _changeRetirementAgeResources.ChangeAgeFailedMessage,
                    NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, new NonMvvmCrossAsyncCommand(
                        () => Task.CompletedTask))
                });
            }
            else
            {
                await _submitCommand.ExecuteAsync(arg ?? string.Empty);
            }
        }

        /// <summary>
        /// The bool is the new checked state of the important-information checkbox.
        /// </summary>
        private void ImportantInformationConfirmationViewModelOnCheckBoxStateChange(object sender,
            bool e)
        {
            _stateManager.UpdateInformationReadConfirmation(e);
            State = _stateManager.State;
        }

        /// <summary>
        /// Only records the dismissal in the state manager; State is not reassigned here.
        /// </summary>
        private void OnImportantInformationChangedClosed(object sender, EventArgs e)
        {
            _stateManager.SetImportantInformationChangedIsDismissed();
        }

        /// <summary>
        /// Raises the call-us event, then asks the confirmation dialer to call the number from the
        /// resources. It finishes synchronously.
        /// </summary>
        private Task CallUsCommand()
        {
            UserEvent?.Invoke(this, new YourRetirementAgeMakeAChangeEventArgs(YourRetirementAgeMakeAChangeEventType.CallUsTapped));

            _confirmationDialer.Dial(new ConfirmationDialerCallModel { PhoneNumber = _changeRetirementAgeResources.ChangeAgeCallUsNumber });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Converts the pension data behavior's caveats result into the ChangeRetirementDateCaveats
        /// the state manager uses, copying five fields. It throws InvalidOperationException when
        /// the result carries no data.
        /// </summary>
        private async Task<ChangeRetirementDateCaveats> GetChangeRetirementDateCaveats(string securePolicyNumber)
        {
            var caveatsResult = await _pensionDetailsDataBehavior.GetRetirementCaveats(securePolicyNumber);
            var caveatsResults = caveatsResult.ResultData;

            if (caveatsResults == null)
            {
                throw new InvalidOperationException("Retirement caveats not available.");
            }

            var caveats = new ChangeRetirementDateCaveats
            {
                Approach = caveatsResults.Approach,
                CurrentDateTime = caveatsResults.CurrentDateTime,
                FundGroupWithProfits = caveatsResults.FundGroupWithProfits,
                HasIndividualPersonalPension = caveatsResults.HasIndividualPersonalPension,
                HasPremiumWaiver = caveatsResults.HasPremiumWaiver,
            };
            return caveats;
        }
    }
}
