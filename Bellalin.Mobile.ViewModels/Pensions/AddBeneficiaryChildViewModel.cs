/*
 * Builds and drives the form for adding a child-beneficiary entry to a pension beneficiaries
 * session: title, names, date of birth, relationship, share percentage and an address that can be
 * looked up by postcode, typed in, or marked as the policy holder's. SetUp must run first; it
 * loads the shared ManageBeneficiariesSession and creates every element view model, wiring each
 * one's input callback to a handler here. Each handler copies the entered text into a private
 * field or into _address and calls ValidateProgression, which enables the Add action only when
 * ValidateFields passes. OnAddAction turns those fields into a beneficiary, inserts it into the
 * session, saves the session through the repository and pops the screen. UserEvent is raised at
 * each tracked user action.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.AddressLookup;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using DeviceIdiom = Bellalin.Mobile.Components.Environment.DeviceIdiom;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// Screen view model whose state lives in the private fields and _address; the public element
    /// view models are only replaced through their private setters, which raise change
    /// notifications when the value differs.
    /// </summary>
    public class AddBeneficiaryChildViewModel : BaseChildViewModel, IAddBeneficiaryChildViewModel
    {
        /// <summary>
        /// Raised with the matching AddBeneficiaryEventType for address lookup, save, exit, exit
        /// confirmation and the buttons of the lookup-failure alerts.
        /// </summary>
        public event EventHandler<AddBeneficiaryEventType> UserEvent;
        /// <summary>
        /// Tags assigned to each element's DataContext; they are handed back as the dataContext
        /// argument of the input callbacks, which the handlers here do not read.
        /// </summary>
        private const string ContextTitlePicker = "PickerTitle";
        private const string ContextFirstNameInputField = "TextInputFirstName";
        private const string ContextLastNameInputField = "TextInputLastName";
        private const string ContextDateOfBirthPicker = "PickerDateOfBirth";
        private const string ContextRelationshipPicker = "PickerRelationship";
        private const string ContextCountryPicker = "PickerCountry";
        private const string ContextPostcodeSearchInput = "SearchInputPostcode";
        private const string ContextAddressLineOneInputField = "TextInputAddressLineOne";
        private const string ContextAddressLineTwoInputField = "TextInputAddressLineTwo";
        private const string ContextAddressLineThreeInputField = "TextInputAddressLineThree";
        private const string ContextTownOrCityInputField = "TextInputPostalTownOrCity";
        private const string ContextCountyInputField = "TextInputCounty";
        private const string ContextPostcodeInputField = "TextInputPostcode";
        private const string ContextSharePercentageInput = "PercentageInputShare";
        private const string ContextAddAction = "ActionAdd";
        private const string ContextSameAsPolicyHolderCheckbox = "CheckboxSameAsPolicyHolder";
        private readonly IAddressLookupBehavior _addressLookupBehavior;
        private readonly IAgeCalculator _ageCalculator;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISimpleNavigator _navigator;
        private readonly ISimplePopupPresenter _popupPresenter;
        /// <summary>
        /// Source of the ManageBeneficiariesSession read in SetUp and written back in OnAddAction.
        /// </summary>
        private readonly IBasicRepository<ManageBeneficiariesSession> _sessionRepository;
        private ElementActionViewModel _addActionViewModel;
        private ElementTextInputViewModel _addressLineOneInputViewModel;
        private ElementTextInputViewModel _addressLineThreeInputViewModel;
        private ElementTextInputViewModel _addressLineTwoInputViewModel;
        private ElementPickerViewModel _addressPickerViewModel;
        /// <summary>
        /// Which address mode the view shows: search input, searched/entered fields, or the Input
        /// state used when the policy holder's address is reused.
        /// </summary>
        private AddressVisibility _addressVisibility;
        private ElementPercentageInputViewModel _beneficiaryShareInputViewModel;
        private ElementPickerViewModel _countryPickerViewModel;
        private ElementTextInputViewModel _countyInputViewModel;
        private ElementDateInputViewModel _dateOfBirthInputViewModel;
        private ElementSearchInputViewModel _elementSearchInputViewModel;
        /// <summary>
        /// Set by ValidateFirstName and ValidateLastName; both start false, so Add stays disabled
        /// until each name has passed its validator at least once.
        /// </summary>
        private bool _firstNameInputValid;
        private ElementTextInputViewModel _firstNameInputViewModel;
        private bool _lastNameInputValid;
        private ElementTextInputViewModel _lastNameInputViewModel;
        private ElementTextInputViewModel _postalTownCityInputViewModel;
        private ElementTextInputViewModel _postcodeInputViewModel;
        private ElementPickerViewModel _relationshipPickerViewModel;
        private ElementCheckBoxViewModel _sameAsPolicyHolderAddressViewModel;
        /// <summary>
        /// Loaded in SetUp; supplies the picker lists and the contact number, and receives the new
        /// beneficiary.
        /// </summary>
        private ManageBeneficiariesSession _session;
        private ElementPickerViewModel _titlePickerViewModel;

        public AddBeneficiaryChildViewModel(ISimpleNavigator navigator,
            ISimplePopupPresenter popupPresenter,
            IDateTimeProvider dateTimeProvider,
            IAgeCalculator ageCalculator,
            IConfirmationDialer confirmationDialer,
            IDeviceInfo deviceInfo,
            IBasicRepository<ManageBeneficiariesSession> sessionRepository,
            IAddressLookupBehavior addressLookupBehavior)
        {
            _navigator = navigator;
            _popupPresenter = popupPresenter;
            _dateTimeProvider = dateTimeProvider;
            _ageCalculator = ageCalculator;
            _confirmationDialer = confirmationDialer;
            _sessionRepository = sessionRepository;
            _addressLookupBehavior = addressLookupBehavior;
            _deviceInfo = deviceInfo;
        }

        #region Properties

        /// <summary>
        /// True only when the stored country equals PensionStrings.Uk; drives postcode rules in
        /// OnCountryInput and ValidateFields.
        /// </summary>
        public bool IsUnitedKingdom => _address.Country == PensionStrings.Uk;

        /// <summary>
        /// Each read creates a new command; these two only switch AddressVisibility between search
        /// mode and the entered-address fields.
        /// </summary>
        public IAsyncCommand SearchAddressCommand => new NonMvvmCrossAsyncCommand(SearchAddressAction);
        public IAsyncCommand EnterAddressCommand => new NonMvvmCrossAsyncCommand(EnterAddressAction);
        /// <summary>
        /// Header texts follow the stored country, so OnCountryInput raises change notifications
        /// for both when the country changes.
        /// </summary>
        public string PostcodeHeader => _address.Country == PensionStrings.Uk ? PensionStrings.Postcode : PensionStrings.PostcodeNonUk;
        public string CountyHeader => _address.Country == PensionStrings.Uk ? PensionStrings.County : PensionStrings.CountyNonUk;
        /// <summary>
        /// Set by the search/enter commands, address selection, country changes and the
        /// same-as-policy-holder checkbox.
        /// </summary>
        public AddressVisibility AddressVisibility
        {
            get => _addressVisibility;

            private set => this.SetPropertyIfChanged(ref _addressVisibility, value);
        }
        public ElementCheckBoxViewModel SameAsPolicyHolderAddressViewModel
        {
            get => _sameAsPolicyHolderAddressViewModel;
            private set => this.SetPropertyIfChanged(ref _sameAsPolicyHolderAddressViewModel, value);
        }

        public ElementPickerViewModel AddressPickerViewModel
        {
            get => _addressPickerViewModel;
            private set => this.SetPropertyIfChanged(ref _addressPickerViewModel, value);
        }

        /// <summary>
        /// Auto-resetting command built with 1000 as its reset argument; a new instance is created
        /// on every read.
        /// </summary>
        public IAsyncCommand ExitCommand => new NonMvvmCrossAutoResettingAsyncCommand(ExitAction, 1000);

        public ElementPickerViewModel TitlePickerViewModel
        {
            get => _titlePickerViewModel;
            private set => this.SetPropertyIfChanged(ref _titlePickerViewModel, value);
        }
        public ElementTextInputViewModel FirstNameInputViewModel
        {
            get => _firstNameInputViewModel;
            private set => this.SetPropertyIfChanged(ref _firstNameInputViewModel, value);
        }

        public ElementTextInputViewModel LastNameInputViewModel
        {
            get => _lastNameInputViewModel;
            private set => this.SetPropertyIfChanged(ref _lastNameInputViewModel, value);
        }

        public ElementDateInputViewModel DateOfBirthInputViewModel
        {
            get => _dateOfBirthInputViewModel;
            private set => this.SetPropertyIfChanged(ref _dateOfBirthInputViewModel, value);
        }

        public ElementPickerViewModel RelationshipPickerViewModel
        {
            get => _relationshipPickerViewModel;
            private set => this.SetPropertyIfChanged(ref _relationshipPickerViewModel, value);
        }

        public ElementPickerViewModel CountryPickerViewModel
        {
            get => _countryPickerViewModel;
            private set => this.SetPropertyIfChanged(ref _countryPickerViewModel, value);
        }
        public ElementSearchInputViewModel PostcodeSearchInputViewModel
        {
            get => _elementSearchInputViewModel;
            private set => this.SetPropertyIfChanged(ref _elementSearchInputViewModel, value);
        }
        public ElementPercentageInputViewModel BeneficiaryShareInputViewModel
        {
            get => _beneficiaryShareInputViewModel;
            private set => this.SetPropertyIfChanged(ref _beneficiaryShareInputViewModel, value);
        }
        public ElementActionViewModel AddActionViewModel
        {
            get => _addActionViewModel;
            private set => this.SetPropertyIfChanged(ref _addActionViewModel, value);
        }
        #endregion

        /// <summary>
        /// Must be called before the view uses any element view model or command; it resets
        /// _address, then builds all elements in an order that lets the final OnCountryInput call
        /// reach PostcodeInputViewModel and AddActionViewModel.
        /// </summary>
        public void SetUp()
        {
            // A fresh Address per SetUp call, so values from an earlier use of this instance are
            // not carried into the new entry.
            _address = new Address();
            // Blocks on the repository read because SetUp is synchronous; every later step needs
            // the session's lists.
            _session = _sessionRepository.Get<ManageBeneficiariesSession>().GetAwaiter().GetResult();

            // Title picker fed from the session's titles, searchable, and showing the blank-field
            // error when the selection is null or empty.
            TitlePickerViewModel = new ElementPickerViewModel(PensionStrings.EditBeneficiaryTitleText,
                _session.Titles,
                OnTitleInput, validationFunction: new Tuple<Func<string, bool>, ElementLinksViewModel>(
                    input => input.IsNotNullOrEmpty(), new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), PensionStrings.CannotBeLeftBlank, false,
                        style: ElementTextStyle.Error)), isSearchEnabled: true) { DataContext = ContextTitlePicker };
            // Both name inputs start empty and use their own validators, which also record
            // validity flags for ValidateFields.
            FirstNameInputViewModel = new ElementTextInputViewModel(null, null, null, OnFirstNameInput,
                validationFunc: ValidateFirstName)
            { DataContext = ContextFirstNameInputField };

            LastNameInputViewModel = new ElementTextInputViewModel(null, null, null, OnLastNameInput,
                validationFunc: ValidateLastName)
            { DataContext = ContextLastNameInputField };

            // The date input is given the current local date from the provider; its text is stored
            // as-is and parsed later in OnAddAction.
            DateOfBirthInputViewModel = new ElementDateInputViewModel(null,
                PensionStrings.EditBeneficiaryDateOfBirthText, string.Empty, OnDateOfBirthInput,
                null, null, false, null, _dateTimeProvider.CurrentDateLocal())
            { DataContext = ContextDateOfBirthPicker };

            // Relationship picker has no validator of its own; ValidateFields only requires its
            // stored value to be non-empty.
            RelationshipPickerViewModel = new ElementPickerViewModel(PensionStrings.EditBeneficiaryRelationshipText,
                _session.Relationships, OnRelationshipInput) { DataContext = ContextRelationshipPicker };
            SameAsPolicyHolderAddressViewModel = new ElementCheckBoxViewModel(new ElementLinksViewModel(
                new List<KeyValuePair<string, IAsyncCommand>>(), PensionStrings.SameAsPolicyHolder, false,
                style: ElementTextStyle.Medium))
            {
                DataContext = ContextSameAsPolicyHolderCheckbox
            };
            // Detaching before attaching keeps a single subscription of the handler on this
            // checkbox instance.
            SameAsPolicyHolderAddressViewModel.CheckBoxStateChange -= SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange;
            SameAsPolicyHolderAddressViewModel.CheckBoxStateChange += SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange;

            // Starts on the United Kingdom entry; the OnCountryInput call at the end of SetUp
            // copies this selection into _address.Country.
            CountryPickerViewModel = new ElementPickerViewModel(PensionStrings.Country, _session.Countries, OnCountryInput, currentSelection: Support.TelephoneInput.CountryNames.UnitedKingdom) { DataContext = ContextCountryPicker };
            // Postcode search box with postcode input masking; submitting it runs
            // PostcodeSearchAction.
            PostcodeSearchInputViewModel = new ElementSearchInputViewModel(PostcodeSearchAction, PensionStrings.FindAddress, string.Empty, InputMaskType.Postcode)
            {
                DataContext = ContextPostcodeSearchInput
            };
            // Starts with an empty list; PostcodeSearchAction replaces this picker with one
            // holding the lookup results.
            AddressPickerViewModel = new ElementPickerViewModel(PensionStrings.SelectYourAddressPlaceHolder,
                new List<string>(), AddressPickerAction, isSearchEnabled: true);
            // Address line one and town/city are required, county has its own blank check, and
            // lines two and three accept empty text.
            AddressLineOneInputViewModel = new ElementTextInputViewModel(_address.AddressLine1, null, null, OnAddressLineOneInput,
                    validationFunc: ValidateAddress)
            { DataContext = ContextAddressLineOneInputField };
            // Lines two and three accept empty text, and their handlers do not call
            // ValidateProgression because ValidateFields never checks them.
            AddressLineTwoInputViewModel = new ElementTextInputViewModel(_address.AddressLine2, null, null, OnAddressLineTwoInput,
                    isEmptyStringValid: true)
            { DataContext = ContextAddressLineTwoInputField };
            AddressLineThreeInputViewModel = new ElementTextInputViewModel(_address.AddressLine3, null, null, OnAddressLineThreeInput,
                    isEmptyStringValid: true)
            { DataContext = ContextAddressLineThreeInputField };
            PostalTownCityInputViewModel = new ElementTextInputViewModel(_address.PostalTownCity, null, null, OnTownOrCityInput,
                    validationFunc: ValidateAddress)
            { DataContext = ContextTownOrCityInputField };
            CountyInputViewModel = new ElementTextInputViewModel(_address.County, null, null, OnCountyInput,
                    validationFunc: ValidateCountyInput)
            { DataContext = ContextCountyInputField };
            // Postcode blank check depends on the country; OnCountryInput also toggles
            // IsEmptyStringValid on this input.
            PostcodeInputViewModel = new ElementTextInputViewModel(_address.Postcode, null, null, OnPostcodeInput,
                    validationFunc: ValidatePostcodeInput)
            { DataContext = ContextPostcodeInputField };

            // Percentage input given the bounds 1 and 100; only the resulting text is stored in
            // _sharePercentage.
            BeneficiaryShareInputViewModel = new ElementPercentageInputViewModel(string.Empty, null, OnPercentageInput, null,
                    1, 100)
            { DataContext = ContextSharePercentageInput };

            // Add button; starts in whatever state the element defaults to until
            // ValidateProgression sets Enabled.
            AddActionViewModel = new ElementActionViewModel(
                new NonMvvmCrossAsyncCommand<string>(OnAddAction),
                CallToActionStyleType.AccentText, PensionStrings.AddBeneficiary, textStyle: ElementTextStyle.ButtonSmall)
            { DataContext = ContextAddAction };

            // Runs after every element exists because OnCountryInput touches
            // PostcodeInputViewModel and AddActionViewModel; it stores the initial country, sets
            // postcode optionality and evaluates the Add button.
            OnCountryInput(CountryPickerViewModel.DataContext, CountryPickerViewModel.CurrentSelection);
            // OnCountryInput has just set SearchedInputState; this switches the view to postcode
            // search mode as the starting state.
            SearchAddressCommand.ExecuteAsync();
        }
        public ElementTextInputViewModel AddressLineOneInputViewModel
        {
            get => _addressLineOneInputViewModel;
            private set => this.SetPropertyIfChanged(ref _addressLineOneInputViewModel, value);
        }

        public ElementTextInputViewModel AddressLineTwoInputViewModel
        {
            get => _addressLineTwoInputViewModel;
            private set => this.SetPropertyIfChanged(ref _addressLineTwoInputViewModel, value);
        }

        public ElementTextInputViewModel AddressLineThreeInputViewModel
        {
            get => _addressLineThreeInputViewModel;
            private set => this.SetPropertyIfChanged(ref _addressLineThreeInputViewModel, value);
        }

        public ElementTextInputViewModel PostalTownCityInputViewModel
        {
            get => _postalTownCityInputViewModel;
            private set => this.SetPropertyIfChanged(ref _postalTownCityInputViewModel, value);
        }

        public ElementTextInputViewModel CountyInputViewModel
        {
            get => _countyInputViewModel;
            private set => this.SetPropertyIfChanged(ref _countyInputViewModel, value);
        }

        public ElementTextInputViewModel PostcodeInputViewModel
        {
            get => _postcodeInputViewModel;
            private set => this.SetPropertyIfChanged(ref _postcodeInputViewModel, value);
        }
        /// <summary>
        /// The address being built; filled by the address handlers and by AddressPickerAction and
        /// passed into the beneficiary on Add.
        /// </summary>
        private Address _address = new Address();

        /// <summary>
        /// Each lookup result paired with its short display string; the picker shows only the
        /// strings, and AddressPickerAction maps a chosen string back to its Address.
        /// </summary>
        private readonly IList<Tuple<Address, string>> _addressList = new List<Tuple<Address, string>>();

        /// <summary>
        /// Raw texts from the inputs; empty strings mean not yet entered, which ValidateFields
        /// treats as missing.
        /// </summary>
        private string _firstName = string.Empty;

        private string _formattedDateOfBirth = string.Empty;

        private string _lastName = string.Empty;

        private string _relationshipToPolicyHolder = string.Empty;

        private string _sharePercentage = string.Empty;

        private string _title = string.Empty;

        /// <summary>
        /// Runs a postcode lookup: shows a progress popup, fills _addressList from the results,
        /// alerts on error or no results, then rebuilds the address picker from the stored display
        /// strings.
        /// </summary>
        private async void PostcodeSearchAction(string dataContext, string text)
        {
            // Null, empty or whitespace-only search text is ignored, with no event, lookup or
            // picker change.
            if (!text.IsNotNullOrWhitespace())
            {
                return;
            }
            UserEvent?.Invoke(this, AddBeneficiaryEventType.AddressLookupTapped);
            // Cleared before the lookup so results from an earlier search never mix with this one.
            _addressList.Clear();

            await _popupPresenter.ShowProgressAsync(CommonStrings.FirstLoadingMessage);

            var addressResult = await _addressLookupBehavior.GetAddresses(text);

            await _popupPresenter.DismissProgressAsync();

            // Results and error are handled separately: any returned addresses are listed, and an
            // error still produces the technical-issue alert.
            if (addressResult.ResultData != null)
            {
                foreach (var address in addressResult.ResultData)
                {
                    _addressList.Add(new Tuple<Address, string>(address, address.ToShortVersion()));
                }
            }

            // An error takes precedence over the no-results message; the picker below is still
            // rebuilt, empty in that case.
            if (addressResult.Error != null)
            {
                ShowNeutralAlert(PensionStrings.TechnicalIssueTitle, PensionStrings.PleaseTryAgain);
            }
            else if (_addressList.IsNullOrEmpty())
            {
                // On iOS tablets the contact number is placed in the message of a single-button
                // alert, while other devices get the alert with a Call Us button that dials it.
                if (_deviceInfo.DeviceIdiom == DeviceIdiom.Tablet && _deviceInfo.Platform == Platform.iOS)
                {
                    ShowNeutralAlert(PensionStrings.PostcodeLookupAddressNotFoundTitle,
                        string.Format(
                            PensionStrings.PostcodeLookupAddressNotFoundiPadFormat,
                            _session.ContactNumber));
                }
                else
                {
                    ShowActionAlert(PensionStrings.PostcodeLookupAddressNotFoundTitle,
                        PensionStrings.PostcodeLookupAddressNotFound);
                }
            }

            // Replacing the whole picker, rather than its list, raises the property change so the
            // view binds to the new options.
            AddressPickerViewModel = new ElementPickerViewModel(PensionStrings.SelectYourAddressPlaceHolder,
                _addressList.Select(addressDetail => addressDetail.Item2).ToList(), AddressPickerAction, isSearchEnabled: true);
        }

        /// <summary>
        /// Called when an address is picked; copies the matching result into every address input
        /// and into _address, then re-evaluates the Add button.
        /// </summary>
        private void AddressPickerAction(string dataContext, string text)
        {
            // Matches on display text, so if two results share the same short string the first one
            // wins; an unmatched text leaves the fields unchanged.
            var address = _addressList.FirstOrDefault(a => a.Item2 == text)?.Item1;

            if (address != null)
            {
                // Each field is set on its input, the property is re-raised so bindings refresh,
                // and _address reads the value back from the input so both hold the same text.
                AddressLineOneInputViewModel.Text = address.AddressLine1;
                RaisePropertyChanged("AddressLineOneInputViewModel");
                _address.AddressLine1 = AddressLineOneInputViewModel.Text;

                AddressLineTwoInputViewModel.Text = address.AddressLine2;
                RaisePropertyChanged("AddressLineTwoInputViewModel");
                _address.AddressLine2 = AddressLineTwoInputViewModel.Text;

                AddressLineThreeInputViewModel.Text = address.AddressLine3;
                RaisePropertyChanged("AddressLineThreeInputViewModel");
                _address.AddressLine3 = AddressLineThreeInputViewModel.Text;


                // City is used when present, otherwise Town; e.g. City empty and Town set to a
                // value puts that Town value into the town/city field.
                PostalTownCityInputViewModel.Text = address.City.IsNotNullOrEmpty() ? address.City : address.Town;
                RaisePropertyChanged("PostalTownCityInputViewModel");
                _address.PostalTownCity = PostalTownCityInputViewModel.Text;

                CountyInputViewModel.Text = address.County;
                RaisePropertyChanged("CountyInputViewModel");
                _address.County = CountyInputViewModel.Text;

                PostcodeInputViewModel.Text = address.Postcode;
                RaisePropertyChanged("PostcodeInputViewModel");
                _address.Postcode = PostcodeInputViewModel.Text;

                // Switches to the filled-in address fields so the user can review or edit the
                // chosen address.
                AddressVisibility = AddressVisibility.SearchedInputState;
            }

            // Runs even when no address matched, which leaves the button state unchanged unless
            // other fields changed.
            ValidateProgression();
        }

        /// <summary>
        /// Shows the postcode search; completes synchronously.
        /// </summary>
        private Task SearchAddressAction()
        {
            AddressVisibility = AddressVisibility.SearchInputState;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the address entry fields for manual input; completes synchronously.
        /// </summary>
        private Task EnterAddressAction()
        {
            AddressVisibility = AddressVisibility.SearchedInputState;
            return Task.CompletedTask;
        }


        /// <summary>
        /// Builds the beneficiary from the stored field values, puts it at the front of the session
        /// list, marks it as pending, saves and closes the screen.
        /// </summary>
        private async Task OnAddAction(string context)
        {
            UserEvent?.Invoke(this, AddBeneficiaryEventType.SaveTapped);
            // Throws if the stored date text does not match the short date format exactly;
            // ValidateFields only checks that it is non-empty.
            var dateOfBirth = DateTime.ParseExact(_formattedDateOfBirth,
                DateTimeValueConverterStrings.ShortDateFormatString, CultureInfo.InvariantCulture,
                DateTimeStyles.None);

            // Full name is first and last joined by one space, e.g. "Ann" and "Lee" give "Ann
            // Lee"; age is computed from the parsed birth date against the current local date.
            var beneficiary = new ModifiedBeneficiary(new Beneficiaries(_title,
                _firstName + " " + _lastName,
                _ageCalculator.Calculate(dateOfBirth, _dateTimeProvider.CurrentDateLocal()), _sharePercentage,
                _relationshipToPolicyHolder,
                dateOfBirth, _address, _firstName, _lastName));

            // Inserting at index 0 places the new beneficiary before all existing entries.
            _session.ModifiedBeneficiariesData.Insert(0, beneficiary);

            // PendingId records the newly added entry's Id in the session before it is saved.
            _session.PendingId = beneficiary.Id;
            // Saved before popping so the stored session already holds the new beneficiary when
            // the screen closes.
            await _sessionRepository.Update(_session);
            _navigator.Pop(null, true);
        }



        /// <summary>
        /// Asks for confirmation before leaving; Cancel does nothing, OK raises ExitConfirmed and
        /// pops without saving anything.
        /// </summary>
        private Task ExitAction()
        {
            UserEvent?.Invoke(this, AddBeneficiaryEventType.ExitTapped);

            // The alert is shown and the method returns at once; the pop happens later, inside the
            // OK command.
            _popupPresenter.ShowAlert(new AlertViewModel
            {
                Title = PensionStrings.ManageBeneficiariesExitTitle,
                Message = PensionStrings.ManageBeneficiariesExitDetail,
                NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.Cancel,
                    new NonMvvmCrossAsyncCommand(() => Task.CompletedTask)),
                PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        UserEvent?.Invoke(this, AddBeneficiaryEventType.ExitConfirmed);
                        _navigator.Pop(null, true);
                        return Task.CompletedTask;
                    }))
            });
            // Returns before the user answers, so the command completes without waiting for the
            // choice.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Single-button alert used both for lookup errors and for the iOS tablet no-results case;
        /// its OK raises AddressLookupFailedOkTapped in both.
        /// </summary>
        private void ShowNeutralAlert(string title, string message)
        {
            _popupPresenter.ShowAlert(new AlertViewModel
            {
                Title = title,
                Message = message,
                NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        UserEvent?.Invoke(this, AddBeneficiaryEventType.AddressLookupFailedOkTapped);
                        return Task.CompletedTask;
                    })),
            });
        }

        /// <summary>
        /// No-results alert with OK and a Call Us action; Call Us raises its event and passes the
        /// session's contact number to the confirmation dialer.
        /// </summary>
        private void ShowActionAlert(string title, string message)
        {
            _popupPresenter.ShowAlert(new AlertViewModel
            {
                Title = title,
                Message = message,
                PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        UserEvent?.Invoke(this, AddBeneficiaryEventType.NoAddressesFoundOkTapped);
                        return Task.CompletedTask;
                    })),
                NegativeAction = new Tuple<string, IAsyncCommand>(Resources.CommonStrings.CallUs,
                    new NonMvvmCrossAsyncCommand(() =>
                    {
                        UserEvent?.Invoke(this, AddBeneficiaryEventType.NoAddressesFoundCallUsTapped);
                        _confirmationDialer.Dial(new ConfirmationDialerCallModel
                        {
                            PhoneNumber = _session.ContactNumber
                        });
                        return Task.CompletedTask;
                    }))
            });
        }

        /// <summary>
        /// Each input handler stores the raw text in its field and re-evaluates the Add button.
        /// </summary>
        private void OnTitleInput(string dataContext, string text)
        {
            _title = text;
            ValidateProgression();
        }

        private void OnFirstNameInput(string dataContext, string text)
        {
            _firstName = text;
            ValidateProgression();
        }

        private void OnLastNameInput(string dataContext, string text)
        {
            _lastName = text;
            ValidateProgression();
        }

        private void OnDateOfBirthInput(string dataContext, string text)
        {
            _formattedDateOfBirth = text;
            ValidateProgression();
        }

        private void OnRelationshipInput(string dataContext, string text)
        {
            _relationshipToPolicyHolder = text;
            ValidateProgression();
        }

        /// <summary>
        /// Applies a country choice: stores a non-empty country, refreshes the dependent headers,
        /// updates postcode optionality, shows the address fields and re-evaluates the Add button.
        /// </summary>
        private void OnCountryInput(string dataContext, string text)
        {
            // Null or empty text keeps the previous country, so the steps below re-apply the rules
            // for that country.
            if (text.IsNotNullOrEmpty())
            {
                _address.Country = text;
                RaisePropertyChanged(nameof(CountyHeader));
                RaisePropertyChanged(nameof(PostcodeHeader));
                RaisePropertyChanged(nameof(IsUnitedKingdom));
            }

            // Outside the UK an empty postcode is accepted; forcing validation refreshes any
            // postcode error already shown for the old country.
            PostcodeInputViewModel.IsEmptyStringValid = !IsUnitedKingdom;
            PostcodeInputViewModel.ForceValidationUpdate?.Invoke();
            // The address fields are shown in every country, so the required address can be entered.
            AddressVisibility = AddressVisibility.SearchedInputState;
            ValidateProgression();
        }

        private void OnAddressLineOneInput(string dataContext, string text)
        {
            _address.AddressLine1 = text;
            ValidateProgression();
        }

        /// <summary>
        /// Lines two and three are optional, so storing them does not re-evaluate the Add button.
        /// </summary>
        private void OnAddressLineTwoInput(string dataContext, string text) => _address.AddressLine2 = text;

        private void OnAddressLineThreeInput(string dataContext, string text) => _address.AddressLine3 = text;

        private void OnTownOrCityInput(string dataContext, string text)
        {
            _address.PostalTownCity = text;
            ValidateProgression();
        }

        private void OnCountyInput(string dataContext, string text)
        {
            _address.County = text;
            ValidateProgression();
        }

        private void OnPostcodeInput(string dataContext, string text)
        {
            _address.Postcode = text;
            ValidateProgression();
        }
        private void OnPercentageInput(string text)
        {
            _sharePercentage = text;
            ValidateProgression();
        }

        /// <summary>
        /// Toggles reuse of the policy holder's address; when checked, ValidateFields skips every
        /// address check.
        /// </summary>
        private void SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange(object sender, bool isChecked)
        {
            _address.IsSameAsPolicyHolder = isChecked;
            ValidateProgression();
            // Checked switches to the Input state; unchecked replays OnCountryInput with the
            // current country to restore the address fields and postcode rules.
            if (_address.IsSameAsPolicyHolder)
            {
                AddressVisibility = AddressVisibility.Input;
            }
            else
            {
                OnCountryInput(CountryPickerViewModel.DataContext, _address.Country);
            }
        }

        /// <summary>
        /// Rejects null, empty or whitespace text and any text containing a digit, e.g. "Ann2"; the
        /// error message is only set when invalid.
        /// </summary>
        private bool ValidateFirstName(string input, ref string errormessage)
        {
            var valid = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.EditBeneficiaryNameNoInput;
                valid = false;
            }
            else if (input.Any(char.IsDigit))
            {
                errormessage = PensionStrings.EditBeneficiaryNameInvalidInput;
                valid = false;
            }
            // The flag, not _firstName, is what ValidateFields checks for this field.
            _firstNameInputValid = valid;
            ValidateProgression();
            return valid;
        }

        private bool ValidateLastName(string input, ref string errormessage)
        {
            var valid = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.EditBeneficiaryNameNoInput;
                valid = false;
            }
            else if (input.Any(char.IsDigit))
            {
                errormessage = PensionStrings.EditBeneficiaryNameInvalidInput;
                valid = false;
            }
            _lastNameInputValid = valid;
            ValidateProgression();
            return valid;
        }

        /// <summary>
        /// Blank check shared by address line one and town/city; ValidateFields checks the stored
        /// _address values rather than this result.
        /// </summary>
        private bool ValidateAddress(string input, ref string errormessage)
        {
            var valid = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                valid = false;
            }
            ValidateProgression();
            return valid;
        }

        /// <summary>
        /// Same blank check for county, which ValidateFields requires whatever the country.
        /// </summary>
        private bool ValidateCountyInput(string input, ref string errormessage)
        {
            var valid = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                valid = false;
            }

            ValidateProgression();
            return valid;
        }

        /// <summary>
        /// Postcode is required only when the stored country equals PensionStrings.Uk; any text is
        /// accepted, including blank text elsewhere.
        /// </summary>
        private bool ValidatePostcodeInput(string input, ref string errormessage)
        {
            var valid = true;
            if (input.IsNullOrWhitespace() && _address.Country == PensionStrings.Uk)
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                valid = false;
            }

            ValidateProgression();
            return valid;
        }

        /// <summary>
        /// Single place that sets the Add button's Enabled state; called from every handler and
        /// validator.
        /// </summary>
        private void ValidateProgression()
        {
            AddActionViewModel.Enabled = ValidateFields(IsUnitedKingdom);
        }

        /// <summary>
        /// Requires title, both valid names, relationship, share and date of birth; unless the
        /// policy holder's address is reused, also requires address line one, town/city, county and
        /// country, plus postcode when isUnitedKingdom is true.
        /// </summary>
        private bool ValidateFields(bool isUnitedKingdom)
        {
            var isValid = _title.IsNotNullOrEmpty() &&
                          _firstNameInputValid &&
                          _lastNameInputValid && _relationshipToPolicyHolder.IsNotNullOrEmpty() &&
                          _sharePercentage.IsNotNullOrEmpty() && _formattedDateOfBirth.IsNotNullOrEmpty();

            // With the checkbox ticked the address is not checked at all, so empty address fields
            // still allow Add.
            if (isValid && !_address.IsSameAsPolicyHolder)

            {
                isValid = _address.AddressLine1.IsNotNullOrEmpty()
                && _address.PostalTownCity.IsNotNullOrEmpty()
                && _address.County.IsNotNullOrEmpty()
                && _address.Country.IsNotNullOrEmpty();

                // Example: a non-UK country with every other field filled and an empty postcode
                // passes; with the UK selected the same entry fails.
                if (isValid && isUnitedKingdom)
                {
                    isValid = _address.Postcode.IsNotNullOrEmpty();
                }
            }

            return isValid;
        }
    }
}
