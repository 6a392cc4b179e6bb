/*
 * Edits one beneficiary held in a shared manage-beneficiaries session. SetUp loads the session and
 * copies the chosen entry's name, date of birth, relationship and postal address into string
 * properties. It also builds an input element view model for each field, wiring its change
 * callback and validator. Each callback writes the entered text back, and most call
 * ValidateProgression, which enables Save only when title, names and, unless the address is marked
 * same as the policy holder, the required address fields are filled. The chosen country decides
 * whether a postcode is required and whether postcode lookup or manual entry is shown. SaveAction
 * writes the edits back into the session, stores it and pops the page; ExitAction pops after
 * confirmation without saving.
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
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class EditBeneficiaryChildViewModel : BaseChildViewModel, IEditBeneficiaryChildViewModel
    {
        /// <summary>
        /// Tags assigned as DataContext on the matching input elements; the input callbacks receive
        /// the tag but none of them use it.
        /// </summary>
        private const string TitlePicker = "PickerTitle";
        private const string FirstNameInputField = "TextInputFirstName";
        private const string LastNameInputField = "TextInputLastName";
        private const string AddressLineOneInputField = "TextInputAddressLineOne";
        private const string AddressLineTwoInputField = "TextInputAddressLineTwo";
        private const string AddressLineThreeInputField = "TextInputAddressLineThree";
        private const string TownOrCityInputField = "TextInputPostalTownOrCity";
        private const string CountyInputField = "TextInputCounty";
        private const string PostcodeInputField = "TextInputPostcode";
        private const string CountryInputField = "TextInputCountry";
        private const string SameAsPolicyHolderCheckbox = "CheckboxSameAsPolicyHolder";

        /// <summary>
        /// Loaded once by SetUp and kept for the page's lifetime; SaveAction changes this same
        /// instance and passes it back to the repository, and the no-address alerts read its
        /// ContactNumber.
        /// </summary>
        private ManageBeneficiariesSession _session;

        /// <summary>
        /// Parsed date of birth; null when the beneficiary has none or when the entered text didn't
        /// match the short date format.
        /// </summary>
        private DateTime? _dateOfBirth;
        private ElementDateInputViewModel _dateOfBirthInputViewModel;
        private ElementPickerViewModel _relationshipInputViewModel;
        private ElementActionViewModel _saveActionViewModel;
        private ElementPickerViewModel _titleInputViewModel;
        private ElementTextInputViewModel _firstNameInputViewModel;
        private ElementTextInputViewModel _lastNameInputViewModel;
        private ElementPickerViewModel _countryInputViewModel;
        private ElementTextInputViewModel _countyInputViewModel;
        private ElementTextInputViewModel _addressLineOneInputViewModel;
        private ElementTextInputViewModel _addressLineTwoInputViewModel;
        private ElementTextInputViewModel _addressLineThreeInputViewModel;
        private ElementTextInputViewModel _postcodeInputViewModel;
        private ElementTextInputViewModel _postalTownCityInputViewModel;
        private ElementSearchInputViewModel _postcodeSearchViewModel;
        private ElementPickerViewModel _addressPickerViewModel;
        private ElementCheckBoxViewModel _sameAsPolicyHolderAddressViewModel;

        private string _title;
        private string _firstName;
        private string _lastName;
        private string _relationshipToPolicyHolder;
        private string _addressLineOne;
        private string _addressLineTwo;
        private string _addressLineThree;
        private string _postalTownCity;
        private string _county;
        private string _postcode;
        private string _country;
        /// <summary>
        /// Position of the edited entry in ModifiedBeneficiariesData, captured by SetUp and used
        /// again by SaveAction to find the same entry.
        /// </summary>
        private int _beneficiaryIndex;
        /// <summary>
        /// Written only by the checkbox handler; ValidateFields uses it to skip the address checks
        /// and SaveAction copies it into the saved address.
        /// </summary>
        private bool _sameAsPolicyHolder;
        /// <summary>
        /// Start as true so the name fields count as valid until their validators have run; only
        /// ValidateFirstName and ValidateLastName change them.
        /// </summary>
        private bool _firstNameInputValid = true;
        private bool _lastNameInputValid = true;

        /// <summary>
        /// Selects which address section the page shows; changed by SetUp, the country and checkbox
        /// handlers, address selection and the two address commands.
        /// </summary>
        private AddressVisibility _addressVisibility = AddressVisibility.NoAddressSelected;

        /// <summary>
        /// Each found address paired with its short display label; the picker shows only the
        /// labels, and AddressPickerAction maps a chosen label back to its address.
        /// </summary>
        private IList<Tuple<Address, string>> _addressList = new List<Tuple<Address, string>>();

        private readonly IBasicRepository<ManageBeneficiariesSession> _sessionRepository;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISimpleNavigator _simpleNavigator;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IAgeCalculator _ageCalculator;
        private readonly IAddressLookupBehavior _addressLookupBehavior;
        private readonly IConfirmationDialer _confirmationDialer;
        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// Reports taps and outcomes to subscribers; raised only through RaiseUserEvent.
        /// </summary>
        public event EventHandler<EditBeneficiaryEventType> UserEvent;

        /// <summary>
        /// Each read of these expression-bodied properties builds a new command instance, so a
        /// binding gets a fresh command every time it reads the property.
        /// </summary>
        public IAsyncCommand ExitCommand => new NonMvvmCrossAutoResettingAsyncCommand(ExitAction);

        public IAsyncCommand SearchAddressCommand => new NonMvvmCrossAsyncCommand(SearchAddressAction);

        public IAsyncCommand EnterAddressCommand => new NonMvvmCrossAsyncCommand(EnterAddressAction);

        public DateTime? DateOfBirth
        {
            get => _dateOfBirth;
            private set => SetPropertyIfChanged(ref _dateOfBirth, value);
        }

        /// <summary>
        /// Element view models are assigned in SetUp; the address picker is also replaced after
        /// each postcode search.
        /// </summary>
        public ElementPickerViewModel TitlePickerViewModel
        {
            get => _titleInputViewModel;
            private set => SetPropertyIfChanged(ref _titleInputViewModel, value);
        }

        public ElementTextInputViewModel FirstNameInputViewModel
        {
            get => _firstNameInputViewModel;
            private set => SetPropertyIfChanged(ref _firstNameInputViewModel, value);
        }

        public ElementTextInputViewModel LastNameInputViewModel
        {
            get => _lastNameInputViewModel;
            private set => SetPropertyIfChanged(ref _lastNameInputViewModel, value);
        }

        public ElementDateInputViewModel DateOfBirthInputViewModel
        {
            get => _dateOfBirthInputViewModel;
            private set => SetPropertyIfChanged(ref _dateOfBirthInputViewModel, value);
        }

        public ElementPickerViewModel RelationshipPickerViewModel
        {
            get => _relationshipInputViewModel;
            private set => SetPropertyIfChanged(ref _relationshipInputViewModel, value);
        }

        public ElementActionViewModel SaveActionViewModel
        {
            get => _saveActionViewModel;
            private set => SetPropertyIfChanged(ref _saveActionViewModel, value);
        }

        public ElementPickerViewModel CountryInputViewModel
        {
            get => _countryInputViewModel;
            private set => SetPropertyIfChanged(ref _countryInputViewModel, value);
        }

        public string Title
        {
            get => _title;
            private set => SetPropertyIfChanged(ref _title, value, nameof(TitlePickerViewModel));
        }

        public string FirstName
        {
            get => _firstName;
            private set => SetPropertyIfChanged(ref _firstName, value);
        }

        public string LastName
        {
            get => _lastName;
            private set => SetPropertyIfChanged(ref _lastName, value);
        }

        public string RelationshipToPolicyHolder
        {
            get => _relationshipToPolicyHolder;
            private set => SetPropertyIfChanged(ref _relationshipToPolicyHolder, value, nameof(RelationshipPickerViewModel));
        }

        public ElementTextInputViewModel AddressLineOneInputViewModel
        {
            get => _addressLineOneInputViewModel;
            private set => SetPropertyIfChanged(ref _addressLineOneInputViewModel, value);
        }

        public ElementTextInputViewModel AddressLineTwoInputViewModel
        {
            get => _addressLineTwoInputViewModel;
            private set => SetPropertyIfChanged(ref _addressLineTwoInputViewModel, value);
        }

        public ElementTextInputViewModel AddressLineThreeInputViewModel
        {
            get => _addressLineThreeInputViewModel;
            private set => SetPropertyIfChanged(ref _addressLineThreeInputViewModel, value);
        }

        public ElementTextInputViewModel PostalTownCityInputViewModel
        {
            get => _postalTownCityInputViewModel;
            private set => SetPropertyIfChanged(ref _postalTownCityInputViewModel, value);
        }

        public ElementTextInputViewModel CountyInputViewModel
        {
            get => _countyInputViewModel;
            private set => SetPropertyIfChanged(ref _countyInputViewModel, value);
        }

        public ElementTextInputViewModel PostcodeInputViewModel
        {
            get => _postcodeInputViewModel;
            private set => SetPropertyIfChanged(ref _postcodeInputViewModel, value);
        }

        /// <summary>
        /// Backing strings hold what the form currently shows; SaveAction copies them into the
        /// stored address unless it is the policy holder's.
        /// </summary>
        public string AddressLineOne
        {
            get => _addressLineOne;
            private set => SetPropertyIfChanged(ref _addressLineOne, value);
        }

        public string AddressLineTwo
        {
            get => _addressLineTwo;
            private set => SetPropertyIfChanged(ref _addressLineTwo, value);
        }

        public string AddressLineThree
        {
            get => _addressLineThree;
            private set => SetPropertyIfChanged(ref _addressLineThree, value);
        }

        public string PostalTownCity
        {
            get => _postalTownCity;
            private set => SetPropertyIfChanged(ref _postalTownCity, value);
        }

        public string County
        {
            get => _county;
            private set => SetPropertyIfChanged(ref _county, value);
        }

        public string Postcode
        {
            get => _postcode;
            private set => SetPropertyIfChanged(ref _postcode, value);
        }

        public ElementSearchInputViewModel PostcodeSearchViewModel
        {
            get => _postcodeSearchViewModel;
            private set => SetPropertyIfChanged(ref _postcodeSearchViewModel, value);
        }

        public ElementPickerViewModel AddressPickerViewModel
        {
            get => _addressPickerViewModel;
            private set => SetPropertyIfChanged(ref _addressPickerViewModel, value);
        }

        public ElementCheckBoxViewModel SameAsPolicyHolderAddressViewModel
        {
            get => _sameAsPolicyHolderAddressViewModel;
            private set => SetPropertyIfChanged(ref _sameAsPolicyHolderAddressViewModel, value);
        }

        public AddressVisibility AddressVisibility
        {
            get => _addressVisibility;
            private set => SetPropertyIfChanged(ref _addressVisibility, value);
        }

        /// <summary>
        /// Exact, case-sensitive match of the stored country against the UK string; a null or empty
        /// country counts as not UK.
        /// </summary>
        public bool IsUnitedKingdom => _country == PensionStrings.Uk;

        public string Country
        {
            get => _country;
            private set => SetPropertyIfChanged(ref _country, value);
        }
        /// <summary>
        /// The Country setter doesn't raise changes for these derived headers or for
        /// IsUnitedKingdom, so OnCountryInput raises them by hand after setting the country.
        /// </summary>
        public string CountyHeader => _country == PensionStrings.Uk ? PensionStrings.County : PensionStrings.CountyNonUk;
        public string PostcodeHeader => _country == PensionStrings.Uk ? PensionStrings.Postcode : PensionStrings.PostcodeNonUk;

        public EditBeneficiaryChildViewModel(IBasicRepository<ManageBeneficiariesSession> sessionRepository, ISimplePopupPresenter simplePopupPresenter, ISimpleNavigator simpleNavigator, IDateTimeProvider dateTimeProvider, IAgeCalculator ageCalculator, IAddressLookupBehavior addressLookupBehavior, IConfirmationDialer confirmationDialer, IDeviceInfo deviceInfo)
        {
            _sessionRepository = sessionRepository;
            _simplePopupPresenter = simplePopupPresenter;
            _simpleNavigator = simpleNavigator;
            _dateTimeProvider = dateTimeProvider;
            _ageCalculator = ageCalculator;
            _addressLookupBehavior = addressLookupBehavior;
            _confirmationDialer = confirmationDialer;
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Loads the session by blocking on the repository's task, so the calling thread waits
        /// until it completes. It must run before any input callback or command, since they all use
        /// the session and the element view models built here.
        /// </summary>
        public void SetUp(int beneficiaryIndex)
        {
            _session = _sessionRepository.Get<ManageBeneficiariesSession>().GetAwaiter().GetResult();

            var modifiedBeneficiaries = _session.ModifiedBeneficiariesData;

            // A session with no modified beneficiaries, null or empty, can't be edited and throws
            // InvalidOperationException.
            if (modifiedBeneficiaries == null || !modifiedBeneficiaries.Any())
            {
                throw new InvalidOperationException("No modified beneficiaries data");
            }

            // Valid positions run from 0 to Count - 1, so for a list of 3 an index of 3 throws
            // ArgumentException.
            if (beneficiaryIndex >= modifiedBeneficiaries.Count)
            {
                throw new ArgumentException($"Unexpected beneficiary array index: {beneficiaryIndex}");
            }

            var modifiedBeneficiary = modifiedBeneficiaries[beneficiaryIndex];
            var postalAddress = modifiedBeneficiary.Beneficiary.PostalAddress;
            var beneficiary = modifiedBeneficiary.Beneficiary;

            // Backing strings start from the stored beneficiary so ValidateFields sees the current
            // values before anything is edited; Country isn't copied here and is only set through
            // OnCountryInput below.
            Title = beneficiary.Title;
            FirstName = beneficiary.FirstName;
            LastName = beneficiary.LastName;
            DateOfBirth = beneficiary.DateOfBirth;
            RelationshipToPolicyHolder = beneficiary.RelationshipToPolicyHolder;

            AddressLineOne = postalAddress.AddressLine1;
            AddressLineTwo = postalAddress.AddressLine2;
            AddressLineThree = postalAddress.AddressLine3;
            PostalTownCity = postalAddress.PostalTownCity;
            County = postalAddress.County;
            Postcode = postalAddress.Postcode;

            // Shared error text shown under the title picker when its value is empty.
            var cannotBeLeftBlankLinksViewModel = new ElementLinksViewModel(
                new List<KeyValuePair<string, IAsyncCommand>>(),
                PensionStrings.CannotBeLeftBlank,
                style: ElementTextStyle.InputFieldError
            );

            // The picker's validator treats only a null or empty title as invalid.
            TitlePickerViewModel = new ElementPickerViewModel(
                PensionStrings.EditBeneficiaryTitlePlaceholderText,
                _session.Titles,
                OnTitleInput,
                default,
                beneficiary.Title,
                new Tuple<Func<string, bool>, ElementLinksViewModel>(
                    input => input.IsNotNullOrEmpty(),
                    cannotBeLeftBlankLinksViewModel
                )
            )
            {
                DataContext = TitlePicker
            };
            // Name inputs validate through ValidateFirstName and ValidateLastName, which also
            // update the name flags and the Save state.
            FirstNameInputViewModel = new ElementTextInputViewModel(
                    beneficiary.FirstName,
                    null,
                    null,
                    OnFirstNameInput,
                    validationFunc: ValidateFirstName
                )
            { DataContext = FirstNameInputField };
            LastNameInputViewModel = new ElementTextInputViewModel(
                    beneficiary.LastName,
                    null,
                    null,
                    OnLastNameInput,
                    validationFunc: ValidateLastName
                )
            { DataContext = LastNameInputField };
            // The maximum date is today's local date, read once when SetUp runs.
            DateOfBirthInputViewModel = new ElementDateInputViewModel(
                    beneficiary.DateOfBirth,
                    PensionStrings.EditBeneficiaryDateOfBirthText,
                    string.Empty,
                    OnDateOfBirthInput,
                    maximumDate: _dateTimeProvider.CurrentDateLocal()
                );
            // Relationship has no validator and isn't read by ValidateFields, so it never affects
            // whether Save is enabled.
            RelationshipPickerViewModel = new ElementPickerViewModel(
                PensionStrings.EditBeneficiaryRelationshipText,
                _session.Relationships,
                OnRelationshipInput,
                default,
                beneficiary.RelationshipToPolicyHolder
            );
            // Line one and town use ValidateAddress, which rejects blank or whitespace-only text;
            // lines two and three accept empty text and aren't checked by ValidateFields.
            AddressLineOneInputViewModel = new ElementTextInputViewModel(
                    postalAddress.AddressLine1,
                    null,
                    null,
                    OnAddressLineOneInput,
                    validationFunc: ValidateAddress
                )
            { DataContext = AddressLineOneInputField };
            AddressLineTwoInputViewModel = new ElementTextInputViewModel(
                    postalAddress.AddressLine2,
                    null,
                    null,
                    OnAddressLineTwoInput,
                    isEmptyStringValid: true
                )
            { DataContext = AddressLineTwoInputField };
            AddressLineThreeInputViewModel = new ElementTextInputViewModel(
                    postalAddress.AddressLine3,
                    null,
                    null,
                    OnAddressLineThreeInput,
                    isEmptyStringValid: true
                )
            { DataContext = AddressLineThreeInputField };
            PostalTownCityInputViewModel = new ElementTextInputViewModel(
                    postalAddress.PostalTownCity,
                    null,
                    null,
                    OnTownOrCityInput,
                    validationFunc: ValidateAddress
                )
            { DataContext = TownOrCityInputField };
            // County is required whatever the country, both by its validator and by
            // ValidateFields.
            CountyInputViewModel = new ElementTextInputViewModel(
                    postalAddress.County,
                    null,
                    null,
                    OnCountyInput,
                    validationFunc: ValidateCountyInput
                )
            { DataContext = CountyInputField };
            // Postcode validity depends on the country at validation time; OnCountryInput also
            // flips IsEmptyStringValid on this input and forces a recheck.
            PostcodeInputViewModel = new ElementTextInputViewModel(
                    postalAddress.Postcode,
                    null,
                    null,
                    OnPostcodeInput,
                    validationFunc: ValidatePostcodeInput
                )
            { DataContext = PostcodeInputField };
            // The picker's first selection comes from the stored address's country, but the
            // Country property stays unset until OnCountryInput is called.
            CountryInputViewModel = new ElementPickerViewModel(
                    PensionStrings.Country,
                    _session.Countries,
                    OnCountryInput,
                    default,
                    beneficiary.PostalAddress.Country
                )
            { DataContext = CountryInputField };
            // Search text uses the postcode input mask; submitting it runs PostcodeSearchAction.
            PostcodeSearchViewModel = new ElementSearchInputViewModel(
                    PostcodeSearchAction,
                    PensionStrings.FindAddress,
                    string.Empty,
                    InputMaskType.Postcode
                );
            // Starts with no options; PostcodeSearchAction replaces the whole picker with one
            // listing the found addresses.
            AddressPickerViewModel = new ElementPickerViewModel(
                    PensionStrings.SelectYourAddressPlaceHolder,
                    new List<string>(),
                    AddressPickerAction,
                    isEnabled: true
                );
            // ValidateProgression sets this action's Enabled flag.
            SaveActionViewModel = new ElementActionViewModel(
                    new NonMvvmCrossAsyncCommand<string>(SaveAction),
                    CallToActionStyleType.ForwardButtonOnly,
                    CommonStrings.Save
                );
            SameAsPolicyHolderAddressViewModel = new ElementCheckBoxViewModel(new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), PensionStrings.SameAsPolicyHolder, style: ElementTextStyle.InputFieldLabel))
            {
                DataContext = SameAsPolicyHolderCheckbox
            };
            //detach first so we dont add duplicate event handlers
            SameAsPolicyHolderAddressViewModel.CheckBoxStateChange -= SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange;
            SameAsPolicyHolderAddressViewModel.CheckBoxStateChange += SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange;

            // Sets the checkbox to match the stored flag; _sameAsPolicyHolder, which
            // ValidateFields and SaveAction read, is written only by the CheckBoxStateChange
            // handler.
            SameAsPolicyHolderAddressViewModel.SetCheckBoxState(beneficiary.PostalAddress.IsSameAsPolicyHolder);

            // Stored after the element view models are built; SaveAction reads it to locate the
            // same entry.
            _beneficiaryIndex = beneficiaryIndex;

            // A same-as-policy-holder address shows the matching section and leaves Country unset.
            // Otherwise OnCountryInput sets Country from the stored address and picks lookup or
            // manual entry; a null or empty stored country leaves Country as it was and gives
            // manual entry.
            if (beneficiary.PostalAddress.IsSameAsPolicyHolder)
            {
                AddressVisibility = AddressVisibility.SameAsPolicyHolder;
            }
            else
            {
                OnCountryInput(CountryInputViewModel.DataContext, beneficiary.PostalAddress.Country);
            }
        }

        /// <summary>
        /// Blank or whitespace-only text gives the no-input message and any digit gives the invalid
        /// message, so "Anna" passes and "Anna2" fails. The result is kept in _firstNameInputValid
        /// and Save is re-evaluated, so this validator changes state as well as answering.
        /// </summary>
        private bool ValidateFirstName(string input, ref string errormessage)
        {
            var result = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.EditBeneficiaryNameNoInput;
                result = false;
            }
            else if (input.Any(char.IsDigit))
            {
                errormessage = PensionStrings.EditBeneficiaryNameInvalidInput;
                result = false;
            }
            _firstNameInputValid = result;
            ValidateProgression();
            return result;
        }

        /// <summary>
        /// Same rules as ValidateFirstName, recorded in _lastNameInputValid.
        /// </summary>
        private bool ValidateLastName(string input, ref string errormessage)
        {
            var result = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.EditBeneficiaryNameNoInput;
                result = false;
            }
            else if (input.Any(char.IsDigit))
            {
                errormessage = PensionStrings.EditBeneficiaryNameInvalidInput;
                result = false;
            }
            _lastNameInputValid = result;
            ValidateProgression();
            return result;
        }

        /// <summary>
        /// Title, names, line one, town, county and postcode callbacks re-evaluate Save after
        /// storing text; relationship and lines two and three only store it, because ValidateFields
        /// doesn't read them.
        /// </summary>
        private void OnTitleInput(string dataContext, string text)
        {
            Title = text;
            ValidateProgression();
        }

        /// <summary>
        /// Stores the raw text only; ValidateFields reads _firstNameInputValid rather than this
        /// value to judge the name.
        /// </summary>
        private void OnFirstNameInput(string dataContext, string text)
        {
            FirstName = text;
            ValidateProgression();
        }

        private void OnLastNameInput(string dataContext, string text)
        {
            LastName = text;
            ValidateProgression();
        }

        private void OnRelationshipInput(string dataContext, string text)
        {
            RelationshipToPolicyHolder = text;
        }

        private void OnAddressLineOneInput(string dataContext, string text)
        {
            AddressLineOne = text;
            ValidateProgression();
        }

        private void OnAddressLineTwoInput(string dataContext, string text)
        {
            AddressLineTwo = text;
        }

        private void OnAddressLineThreeInput(string dataContext, string text)
        {
            AddressLineThree = text;
        }

        private void OnTownOrCityInput(string dataContext, string text)
        {
            PostalTownCity = text;
            ValidateProgression();
        }

        private void OnCountyInput(string dataContext, string text)
        {
            County = text;
            ValidateProgression();
        }

        private void OnPostcodeInput(string dataContext, string text)
        {
            Postcode = text;
            ValidateProgression();
        }

        /// <summary>
        /// Empty text leaves the previous country in place, but the postcode rule, address section
        /// and Save state are still recomputed from it. Choosing the UK makes an empty postcode
        /// invalid and shows postcode lookup; any other country allows an empty postcode and shows
        /// manual entry.
        /// </summary>
        private void OnCountryInput(string dataContext, string text)
        {
            if (text.IsNotNullOrEmpty())
            {
                Country = text;
                RaisePropertyChanged(nameof(CountyHeader));
                RaisePropertyChanged(nameof(PostcodeHeader));
                RaisePropertyChanged(nameof(IsUnitedKingdom));
            }

            PostcodeInputViewModel.IsEmptyStringValid = !IsUnitedKingdom;
            // The recheck is skipped when the input has no ForceValidationUpdate delegate set.
            PostcodeInputViewModel.ForceValidationUpdate?.Invoke();
            AddressVisibility = IsUnitedKingdom ? AddressVisibility.PostcodeLookup : AddressVisibility.ManualAddress;

            ValidateProgression();
        }

        /// <summary>
        /// If parsing fails, null is stored, so CalculateAge gives no age.
        /// </summary>
        private void OnDateOfBirthInput(string dataContext, string text)
        {
            // Parses the exact short date pattern with the current culture, since the provider is
            // null. Date of birth isn't read by ValidateFields, so this callback leaves Save
            // alone.
            var parsed = DateTime.TryParseExact(text, DateTimeValueConverterStrings.ShortDateFormatString, null, System.Globalization.DateTimeStyles.None, out DateTime newDate);
            DateOfBirth = parsed ? newDate : (DateTime?)null;
        }

        /// <summary>
        /// Empty or whitespace-only text does nothing. Otherwise the lookup result replaces the
        /// stored list, an alert explains an error or an empty result, and the address picker is
        /// rebuilt from the new labels; a failed search that returns no data leaves an empty
        /// picker.
        /// </summary>
        private async void PostcodeSearchAction(string dataContext, string text)
        {
            if (text.IsNotNullOrWhitespace())
            {
                RaiseUserEvent(EditBeneficiaryEventType.AddressLookupTapped);

                _simplePopupPresenter.ShowProgress(CommonStrings.FirstLoadingMessage);

                var addressResult = await _addressLookupBehavior.GetAddresses(text);

                // The list is cleared only after the lookup returns, so the previous labels still
                // map to their addresses while the search runs.
                _addressList.Clear();
                // Progress is dismissed before any alert, so the progress indicator is gone when
                // an alert appears.
                await _simplePopupPresenter.DismissProgressAsync();

                if (addressResult.ResultData != null)
                {
                    foreach (Address address in addressResult.ResultData)
                    {
                        // Each label comes from ToShortVersion; it is both what the picker shows
                        // and the key AddressPickerAction matches on.
                        _addressList.Add(new Tuple<Address, string>(address, address.ToShortVersion()));
                    }
                }

                // An error takes priority: addresses returned alongside it are still listed, but
                // only the technical-issue alert is shown.
                if (addressResult.Error != null)
                {
                    ShowNeutralAlert(PensionStrings.TechnicalIssueTitle, PensionStrings.PleaseTryAgain, EditBeneficiaryEventType.AddressLookupFailedOkTapped);
                }
                else
                {
                    if (_addressList.IsNullOrEmpty())
                    {
                        // On an iOS tablet the alert has only an OK button and the contact number
                        // is formatted into the message; elsewhere the alert offers a call button
                        // that dials the number.
                        if (_deviceInfo.DeviceIdiom == DeviceIdiom.Tablet && _deviceInfo.Platform == Platform.iOS)
                        {
                            ShowNeutralAlert(PensionStrings.PostcodeLookupAddressNotFoundTitle, string.Format(PensionStrings.PostcodeLookupAddressNotFoundiPadFormat, _session.ContactNumber), EditBeneficiaryEventType.NoAddressesFoundOkTapped);
                        }
                        else
                        {
                            ShowNoAddressCallAlert(PensionStrings.PostcodeLookupAddressNotFoundTitle, PensionStrings.PostcodeLookupAddressNotFound);
                        }
                    }
                }

                if (_addressList == null) _addressList = new List<Tuple<Address, string>>();

                // A new picker instance replaces the old one, so the page gets the new option list
                // by rebinding to this property.
                AddressPickerViewModel = new ElementPickerViewModel(
                    PensionStrings.SelectYourAddressPlaceHolder,
                    _addressList.Select(addressDetail => addressDetail.Item2).ToList(),
                    AddressPickerAction,
                    isEnabled: true
                );
            }
        }

        /// <summary>
        /// One-button alert whose OK only raises the given user event.
        /// </summary>
        private void ShowNeutralAlert(string title, string message, EditBeneficiaryEventType userEventType)
        {
            _simplePopupPresenter.ShowAlert(
                    new AlertViewModel()
                    {
                        Title = title,
                        Message = message,
                        NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, new NonMvvmCrossAsyncCommand(() =>
                        {
                            RaiseUserEvent(userEventType);
                            return Task.CompletedTask;
                        }))
                    });
        }

        /// <summary>
        /// Two-button alert: OK raises the not-found event, and Call Us raises the call event and
        /// dials the session's contact number through the confirmation dialer.
        /// </summary>
        private void ShowNoAddressCallAlert(string title, string message)
        {
            _simplePopupPresenter.ShowAlert(
                    new AlertViewModel()
                    {
                        Title = title,
                        Message = message,
                        PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, new NonMvvmCrossAsyncCommand(() =>
                        {
                            RaiseUserEvent(EditBeneficiaryEventType.NoAddressesFoundOkTapped);
                            return Task.CompletedTask;
                        })),
                        NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.CallUs, new NonMvvmCrossAsyncCommand(() =>
                        {
                            RaiseUserEvent(EditBeneficiaryEventType.NoAddressesFoundCallTapped);
                            _confirmationDialer.Dial(new ConfirmationDialerCallModel()
                            {
                                PhoneNumber = _session.ContactNumber
                            });
                            return Task.CompletedTask;
                        }))
                    });
        }

        /// <summary>
        /// Maps the chosen label back to its address by the first exact match, so if two addresses
        /// share a short label the earlier one is always used. Each input's Text is set, its view
        /// model change is raised for the view, and the backing string is read back from the input
        /// so both agree. An unmatched label changes nothing but still re-evaluates Save.
        /// </summary>
        private void AddressPickerAction(string dataContext, string text)
        {
            var selectedAddress = _addressList.FirstOrDefault(a => a.Item2 == text)?.Item1;

            if (selectedAddress != null)
            {
                AddressLineOneInputViewModel.Text = selectedAddress.AddressLine1;
                RaisePropertyChanged(nameof(AddressLineOneInputViewModel));
                AddressLineOne = AddressLineOneInputViewModel.Text;

                AddressLineTwoInputViewModel.Text = selectedAddress.AddressLine2;
                RaisePropertyChanged(nameof(AddressLineTwoInputViewModel));
                AddressLineTwo = AddressLineTwoInputViewModel.Text;

                AddressLineThreeInputViewModel.Text = selectedAddress.AddressLine3;
                RaisePropertyChanged(nameof(AddressLineThreeInputViewModel));
                AddressLineThree = AddressLineThreeInputViewModel.Text;

                // The lookup result's City fills the town field.
                PostalTownCityInputViewModel.Text = selectedAddress.City;
                RaisePropertyChanged(nameof(PostalTownCityInputViewModel));
                PostalTownCity = PostalTownCityInputViewModel.Text;

                CountyInputViewModel.Text = selectedAddress.County;
                RaisePropertyChanged(nameof(CountyInputViewModel));
                County = CountyInputViewModel.Text;

                PostcodeInputViewModel.Text = selectedAddress.Postcode;
                RaisePropertyChanged(nameof(PostcodeInputViewModel));
                Postcode = PostcodeInputViewModel.Text;

                // Picking an address doesn't change Country; the postcode lookup section stays in
                // view.
                AddressVisibility = AddressVisibility.PostcodeLookup;
            }

            ValidateProgression();
        }

        /// <summary>
        /// Returns to the no-address-selected state; the stored address values are left as they
        /// are.
        /// </summary>
        private Task SearchAddressAction()
        {
            AddressVisibility = AddressVisibility.NoAddressSelected;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the postcode lookup section.
        /// </summary>
        private Task EnterAddressAction()
        {
            AddressVisibility = AddressVisibility.PostcodeLookup;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Writes the edits into the session entry at _beneficiaryIndex, stores the session, then
        /// pops the page. Nothing is revalidated here; it relies on Save being enabled only when
        /// ValidateFields passes.
        /// </summary>
        private Task SaveAction(string dataContext)
        {
            RaiseUserEvent(EditBeneficiaryEventType.SaveTapped);

            var modifiedBeneficiaries = _session.ModifiedBeneficiariesData;
            var modifiedBeneficiary = modifiedBeneficiaries[_beneficiaryIndex];
            var postalAddress = modifiedBeneficiary.Beneficiary.PostalAddress;

            bool sameAsPolicyHolder = _sameAsPolicyHolder;
            postalAddress.IsSameAsPolicyHolder = sameAsPolicyHolder;
            // When the address is the policy holder's, every address field, country included, is
            // stored as an empty string instead of the values still held in the form.
            if (sameAsPolicyHolder)
            {
                postalAddress.AddressLine1 = string.Empty;
                postalAddress.AddressLine2 = string.Empty;
                postalAddress.AddressLine3 = string.Empty;
                postalAddress.PostalTownCity = string.Empty;
                postalAddress.County = string.Empty;
                postalAddress.Country = string.Empty;
                postalAddress.Postcode = string.Empty;
            }
            else
            {
                postalAddress.AddressLine1 = AddressLineOne;
                postalAddress.AddressLine2 = AddressLineTwo;
                postalAddress.AddressLine3 = AddressLineThree;
                postalAddress.PostalTownCity = PostalTownCity;
                postalAddress.County = County;
                postalAddress.Country = Country;
                postalAddress.Postcode = Postcode;
            }

            // The existing postal address object, changed in place above, is reused, and the
            // percentage is carried over from the old beneficiary. Full name is first and last
            // joined by a space, so "Sam" and "Lee" give "Sam Lee"; age is null when date of birth
            // is unset.
            var newBeneficiary = new Beneficiaries(
                Title,
                $"{FirstName} {LastName}",
                CalculateAge(DateOfBirth),
                modifiedBeneficiary.Beneficiary.PercentageOfBeneficiary,
                RelationshipToPolicyHolder,
                DateOfBirth,
                postalAddress,
                FirstName,
                LastName
            );

            // Only the entry's Beneficiary is replaced, so the entry itself and its Id stay.
            _session.ModifiedBeneficiariesData[_beneficiaryIndex].Beneficiary = newBeneficiary;
            // Records which entry was just edited, by its Id, before the session is stored.
            _session.PendingId = modifiedBeneficiaries[_beneficiaryIndex].Id;
            _sessionRepository.Update(_session);

            _simpleNavigator.Pop();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Asks for confirmation before leaving. Cancel only dismisses the alert; OK raises the
        /// confirmed event, dismisses and pops without writing to the session, so unsaved edits are
        /// dropped.
        /// </summary>
        private Task ExitAction()
        {
            RaiseUserEvent(EditBeneficiaryEventType.ExitTapped);
            _simplePopupPresenter.ShowAlert(
                    new AlertViewModel()
                    {
                        Title = PensionStrings.ManageBeneficiariesExitTitle,
                        Message = PensionStrings.ManageBeneficiariesExitDetail,
                        NegativeAction = new Tuple<string, IAsyncCommand>(CommonStrings.Cancel, new NonMvvmCrossAsyncCommand(() =>
                        {
                            _simplePopupPresenter.DismissAlert();
                            return Task.CompletedTask;
                        })),
                        PositiveAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok, new NonMvvmCrossAsyncCommand(() =>
                        {
                            RaiseUserEvent(EditBeneficiaryEventType.ExitConfirmedTapped);
                            _simplePopupPresenter.DismissAlert();
                            _simpleNavigator.Pop();
                            return Task.CompletedTask;
                        }))
                    });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Age at today's local date, computed by the injected calculator; a null date gives a null
        /// age.
        /// </summary>
        private int? CalculateAge(DateTime? dateOfBirth)
        {
            int? age = null;
            if (dateOfBirth != null)
            {
                age = _ageCalculator.Calculate(dateOfBirth.Value, _dateTimeProvider.CurrentDateLocal());
            }
            return age;
        }

        /// <summary>
        /// Used for line one and town; blank or whitespace-only text is rejected with the
        /// cannot-be-blank message. Unlike the name validators it doesn't touch the Save state; the
        /// input callbacks do that.
        /// </summary>
        private bool ValidateAddress(string input, ref string errormessage)
        {
            var result = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same rule as ValidateAddress, applied to county whatever the country.
        /// </summary>
        private bool ValidateCountyInput(string input, ref string errormessage)
        {
            var result = true;
            if (input.IsNullOrWhitespace())
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Blank is rejected only while the stored country is the UK; with any other country, or
        /// none, an empty postcode passes.
        /// </summary>
        private bool ValidatePostcodeInput(string input, ref string errormessage)
        {
            var result = true;

            if (input.IsNullOrWhitespace() && _country == PensionStrings.Uk)
            {
                errormessage = PensionStrings.CannotBeLeftBlank;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs after most edits so the Save button follows the current field state.
        /// </summary>
        private void ValidateProgression()
        {
            SaveActionViewModel.Enabled = ValidateFields(IsUnitedKingdom);
        }

        /// <summary>
        /// Title must be non-empty and both name flags true. Unless the address is the policy
        /// holder's, line one, town, county and country must be non-empty, plus postcode for the
        /// UK. For example, title "Mr", valid names and the checkbox ticked give true with every
        /// address field empty. These checks use IsNotNullOrEmpty, so whitespace counts as filled
        /// here even where the input validators reject it.
        /// </summary>
        private bool ValidateFields(bool isUnitedKingdom)
        {
            var ret = _title.IsNotNullOrEmpty() && _firstNameInputValid && _lastNameInputValid;

            if (ret && !_sameAsPolicyHolder)
            {
                ret = _addressLineOne.IsNotNullOrEmpty() && _postalTownCity.IsNotNullOrEmpty() && _county.IsNotNullOrEmpty() && _country.IsNotNullOrEmpty();
                if (ret && isUnitedKingdom)
                {
                    ret = _postcode.IsNotNullOrEmpty();
                }
            }

            return ret;
        }

        /// <summary>
        /// Raises the tap event, stores the flag and re-evaluates Save before changing the section.
        /// Unchecking replays OnCountryInput with the current Country to restore the postcode rule
        /// and the lookup or manual section; if Country was never set, this gives manual entry.
        /// </summary>
        void SameAsPolicyHolderAddressViewModel_OnCheckBoxStateChange(object sender, bool isChecked)
        {
            RaiseUserEvent(EditBeneficiaryEventType.SameAsPolicyHolderTapped);
            _sameAsPolicyHolder = isChecked;
            ValidateProgression();
            if (_sameAsPolicyHolder)
            {
                AddressVisibility = AddressVisibility.SameAsPolicyHolder;
            }
            else
            {
                OnCountryInput(CountryInputViewModel.DataContext, Country);
            }
        }

        /// <summary>
        /// Null-conditional invoke, so raising an event with no subscribers does nothing.
        /// </summary>
        private void RaiseUserEvent(EditBeneficiaryEventType eventType)
        {
            UserEvent?.Invoke(this, eventType);
        }
    }
}
