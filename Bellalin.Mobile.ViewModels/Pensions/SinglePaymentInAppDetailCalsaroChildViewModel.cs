/*
 * Builds the view models for a four-section single-payment form and passes every user entry to a
 * shared input validator. SetUp must run before any element property is read, because the
 * constructor only stores dependencies. SetUp first fixes the payment limits, then gives them,
 * this view model and the form validator to the input validator. It then builds the header, "about
 * you", payment and "more about you" sections and the footer. Text inputs and pickers forward
 * their text through small handlers. The Continue button runs ValidateSession, which calls the
 * caller's continue command only when the form validator reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;
using Bellalin.Mobile.ViewModels.Pensions.SinglePayment;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class SinglePaymentInAppDetailCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentInAppDetailCalsaroChildViewModel
    {
        /// <summary>
        /// Set as the DataContext of the anti-financial-crime description links, so that element
        /// can be told apart from others sharing the same view type.
        /// </summary>
        private const string DescriptionLinkId = "AntiFinancialCrimeChecksLink";
        /// <summary>
        /// Resource name of the contextual help icon that CreatePickerViewModel places beside each
        /// picker title.
        /// </summary>
        private const string ImageIconContextualHelp = "icon_contextual_help_dark";
        /// <summary>
        /// DataContext given to every picker built by CreatePickerViewModel. The input handlers
        /// here receive it as their first argument but ignore it.
        /// </summary>
        private const string SinglePaymentCalsaroPicker = "SinglePaymentCalsaroPicker";

        /// <summary>
        /// Amount placed in both placeholders of the tax relief message before the user enters a
        /// payment. SetTaxReliefInfo later replaces the whole text.
        /// </summary>
        private const decimal InitialTaxRelief = 0.0m;
        /// <summary>
        /// Backing fields for the visibility flags. Their public setters raise change notification
        /// only when the value differs. Nothing in this class writes them, so their values come
        /// from outside callers.
        /// </summary>
        private bool _showOtherSourceOfFundsInput;
        private bool _showMoreAboutYou;
        private bool _showPaymentDescription;
        /// <summary>
        /// Backing fields for the Continue action and the account type error. They use notifying
        /// private setters, so bindings see each replacement when SetUp builds them.
        /// </summary>
        private ElementActionViewModel _continueViewModel;
        private ElementLinksViewModel _accountTypeErrorViewModel;

        /// <summary>
        /// Created in SetUp before any section is built. SetUpAboutThePayment and SetUpMoreAboutYou
        /// read its limits to format their copy, so it must exist before they run.
        /// </summary>
        private ValidationCriteria _validationCriteria;
        /// <summary>
        /// The caller's continue command. It is not bound to the button directly; ValidateSession
        /// runs it only after the form passes validation.
        /// </summary>
        private IAsyncCommand<string> _continueCommand;
        private readonly ISinglePaymentInAppDetailResources _resources;
        private readonly ISinglePaymentInAppDetailCalsaroElementActions _elementActions;
        private readonly ISinglePaymentInAppDetailCalsaroInputValidator _inputValidator;
        private readonly ISinglePaymentInAppDetailCalsaroFormValidator _formValidator;
        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// Raised by InvokeUserEventAction, which SetUp gives to the element actions. Events come
        /// from their commands, not from this class.
        /// </summary>
        public event EventHandler<SinglePaymentDetailsEventType> OnUserEvent;

        public ElementStepCounterViewModel ProgressIndicatorViewModel { get; private set; }
        public ElementTextViewModel HeaderViewModel { get; private set; }
        public ElementLinksViewModel AntiFinancialCrimeChecksViewModel { get; private set; }

        public ElementTextViewModel AboutYouHeaderViewModel { get; private set; }
        public ElementPickerWithTextAndIconViewModel ResidentialStatusElementPickerViewModel { get; private set; }
        public ElementLinksViewModel ResidentialStatusErrorViewModel { get; private set; }
        public ElementPickerWithTextAndIconViewModel EmploymentStatusElementPickerViewModel { get; private set; }

        public ElementTextViewModel AboutThePaymentHeaderViewModel { get; private set; }
        public ElementTextViewModel PaymentInputHeaderViewModel { get; private set; }
        public ElementLinksViewModel UnemployedPaymentDescriptionViewModel { get; private set; }
        public ElementTextInputViewModel PaymentInputViewModel { get; private set; }
        public ElementContextualNotificationViewModel TaxReliefInfoViewModel { get; private set; }
        public ElementPickerWithTextAndIconViewModel SourceOfFundsElementPickerViewModel { get; private set; }
        public ElementLinksViewModel SourceOfFundsErrorViewModel { get; private set; }

        public bool ShowOtherSourceOfFundsInput
        {
            get => _showOtherSourceOfFundsInput;
            set => this.SetPropertyIfChanged(ref _showOtherSourceOfFundsInput, value);
        }

        public bool ShowMoreAboutYou
        {
            get => _showMoreAboutYou;
            set => this.SetPropertyIfChanged(ref _showMoreAboutYou, value);
        }
        public bool ShowPaymentDescription
        {
            get => _showPaymentDescription;
            set => this.SetPropertyIfChanged(ref _showPaymentDescription, value);
        }

        public ElementTextViewModel OtherSourceOfFundsInputHeaderViewModel { get; private set; }
        public ElementTextInputViewModel OtherSourceOfFundsInputViewModel { get; private set; }

        public ElementTextViewModel PaymentMethodHeaderViewModel { get; private set; }
        public ElementRadioButtonSelectionCardGroupViewModel PaymentMethodRadioGroupViewModel { get; private set; }

        public ElementTextViewModel AccountTypeHeaderViewModel { get; private set; }
        public ElementRadioButtonSelectionCardGroupViewModel AccountTypeRadioGroupViewModel { get; private set; }

        public ElementTextViewModel MoreAboutYouHeaderViewModel { get; private set; }
        public ElementTextViewModel MoreAboutYouDescriptionViewModel { get; private set; }
        public ElementTextViewModel OccupationHeaderViewModel { get; private set; }
        public ElementTextInputViewModel OccupationInputViewModel { get; private set; }
        public ElementTextViewModel SalaryHeaderViewModel { get; private set; }
        public ElementTextInputViewModel SalaryInputViewModel { get; private set; }

        /// <summary>
        /// Rebuilt only by SetUpFooter. Its setter notifies, so a view bound before SetUp picks up
        /// the new instance.
        /// </summary>
        public ElementActionViewModel ContinueViewModel
        {
            get => _continueViewModel;
            private set => this.SetPropertyIfChanged(ref _continueViewModel, value);
        }

        public ElementLinksViewModel AccountTypeErrorViewModel
        {
            get => _accountTypeErrorViewModel;
            private set => this.SetPropertyIfChanged(ref _accountTypeErrorViewModel, value);
        }

        public ElementActionViewModel NeedHelpViewModel { get; private set; }

        /// <summary>
        /// Stores the five collaborators and nothing else. Every element view model stays null
        /// until SetUp is called.
        /// </summary>
        public SinglePaymentInAppDetailCalsaroChildViewModel(ISinglePaymentInAppDetailResources resources, ISinglePaymentInAppDetailCalsaroElementActions elementActions, ISinglePaymentInAppDetailCalsaroInputValidator inputValidator, ISinglePaymentInAppDetailCalsaroFormValidator formValidator, IDeviceInfo deviceInfo)
        {
            _resources = resources;
            _elementActions = elementActions;
            _inputValidator = inputValidator;
            _formValidator = formValidator;
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// Changes the text on the existing notification view model, then raises change
        /// notification for the whole property so bindings read the new text. It needs SetUp to
        /// have run first, because TaxReliefInfoViewModel is only created there.
        /// </summary>
        public void SetTaxReliefInfo(string text)
        {
            TaxReliefInfoViewModel.Text = text;
            RaisePropertyChanged(() => TaxReliefInfoViewModel);
        }

        /// <summary>
        /// Sets up the whole screen. continueCommand is stored for ValidateSession, and
        /// needHelpCommand is bound directly to the Need help link.
        /// </summary>
        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // Fixed limits for this flow: at least 16 for any payment, up to 25000 when employed
            // or 2880 when unemployed, with a tax relief rate of 0.25. The 2880 and 25000 figures
            // also appear in the copy built below.
            _validationCriteria = new ValidationCriteria
            {
                EmployedMaximumPaymentAmount = 25000m,
                UnemployedMaximumPaymentAmount = 2880m,
                MinimumPaymentAmount = 16m,
                TaxReliefPercentage = 0.25m
            };

            // Gives the input validator this view model, the form validator and the limits before
            // any input is built, so the validation delegates bound below already share that
            // state.
            _inputValidator.SetUp(this, _formValidator, _validationCriteria);
            _continueCommand = continueCommand;

            // Lets the element actions raise OnUserEvent on this view model through
            // InvokeUserEventAction.
            _elementActions.SetInvokeUserEventAction(InvokeUserEventAction);

            // Order matters: _validationCriteria is already set, and the payment and "more about
            // you" sections format amounts from it while they are built.
            SetUpHeader();
            SetUpAboutYou();
            SetUpAboutThePayment();
            SetUpMoreAboutYou();
            // The footer's continue action wraps ValidateSession rather than the raw continue
            // command, so the form check always runs first.
            SetUpFooter(new NonMvvmCrossAsyncCommand<string>(ValidateSession), needHelpCommand);
        }

        /// <summary>
        /// The null-conditional call means events raised before anyone subscribes are dropped
        /// without error.
        /// </summary>
        private void InvokeUserEventAction(SinglePaymentDetailsEventType eventType)
        {
            OnUserEvent?.Invoke(this, eventType);
        }

        private void SetUpHeader()
        {
            ProgressIndicatorViewModel = new ElementStepCounterViewModel(4, 1);

            HeaderViewModel = new ElementTextViewModel(_resources.NewTitle);
            var links = CreateAntiFinancialCrimeChecksCommand();
            // The description text carries one tappable link, built by
            // CreateAntiFinancialCrimeChecksCommand, that runs the element actions'
            // anti-financial-crime checks command.
            AntiFinancialCrimeChecksViewModel = new ElementLinksViewModel(links, _resources.NewDescription, true)
            {
                Style = ElementTextStyle.Body1Regular,
                DataContext = DescriptionLinkId
            };
        }

        private void SetUpAboutYou()
        {
            // The picker lists below hold display strings from resources. The handlers forward the
            // selected text, so the validator receives these same localised strings.
            AboutYouHeaderViewModel = new ElementTextViewModel(_resources.AboutYouHeader, ElementTextStyle.TitleBold);

            var residentialStatusOptions = new List<string>
            {
                _resources.OptionPermanentUkResident,
                _resources.OptionCrownServant,
                _resources.OptionNotUkResident
            };

            var employmentStatusOptions = new List<string>
            {
                _resources.OptionEmployed,
                _resources.OptionSelfEmployed,
                _resources.OptionUnEmployed
            };

            // On a phone, the error shows copy without a number plus a link that runs the
            // residential status error command. On other devices, the enquiries phone number is
            // formatted into plain text instead.
            ResidentialStatusErrorViewModel = IsPhone()
                ? CreateTextWithLinkViewModel(_resources.NewResidentialStatusErrorWithoutNumber, _resources.NewResidentialStatusErrorWithoutNumberLinkText, _elementActions.ResidentialStatusErrorCommand, ElementTextStyle.BodyRegularSubtle)
                : CreateTextViewModel(string.Format(_resources.NewResidentialStatusErrorWithNumberFormat, PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries), ElementTextStyle.BodyRegularSubtle);

            // Phone numbers are underlined only on phones, matching the tappable-link variant
            // chosen above.
            ResidentialStatusErrorViewModel.ShouldUnderlinePhoneNumbers = IsPhone();

            // The validation tuple pairs the validator method with the error view model that the
            // picker shows when the method returns false.
            ResidentialStatusElementPickerViewModel = CreatePickerViewModel(
                title: _resources.NewResidentialStatusHeader,
                infoCommand: _elementActions.ResidentialStatusInfoCommand,
                options: residentialStatusOptions,
                onInput: OnResidentialStatusInput,
                validationFunc: new Tuple<Func<string, bool>, ElementLinksViewModel>(_inputValidator.ValidateResidentialStatus, ResidentialStatusErrorViewModel),
                isEmptyStringValid: false);

            // The employment status error is a plain "select here" message with an empty link
            // list. Unlike the residential status error, it is not kept in a property.
            EmploymentStatusElementPickerViewModel = CreatePickerViewModel(
                title: _resources.EmploymentStatusHeader,
                infoCommand: _elementActions.EmploymentStatusInfoCommand,
                options: employmentStatusOptions,
                onInput: OnEmploymentStatusInput,
                validationFunc: new Tuple<Func<string, bool>, ElementLinksViewModel>(_inputValidator.ValidateEmploymentStatus,
                    new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), _resources.SelectHere, false, style: ElementTextStyle.BodyRegularSubtle)),
                isEmptyStringValid: false);
        }

        /// <summary>
        /// Builds the payment amount, tax relief, source of funds, payment method and account type
        /// elements. It reads _validationCriteria, so it must run after SetUp has created the
        /// limits.
        /// </summary>
        private void SetUpAboutThePayment()
        {
            AboutThePaymentHeaderViewModel = new ElementTextViewModel(_resources.AboutThePaymentHeader, ElementTextStyle.TitleBold);
            PaymentInputHeaderViewModel = new ElementTextViewModel(_resources.PaymentAmountHeader, ElementTextStyle.Body1Bold);

            // The unemployed limit of 2880 is formatted with ToCurrencyString into the copy. On
            // phones the copy carries a link; elsewhere it embeds the enquiries number.
            UnemployedPaymentDescriptionViewModel = IsPhone()
                ? CreateTextWithLinkViewModel(string.Format(_resources.NewUnemployedPaymentAdditionalCopyWithoutNumberFormat, GetFormattedAmount(_validationCriteria.UnemployedMaximumPaymentAmount)), _resources.NewUnemployedPaymentAdditionalCopyWithoutNumberFormatLinkText, _elementActions.UnemployedPaymentDescriptionCommand, ElementTextStyle.Body1Regular)
                : CreateTextViewModel(string.Format(_resources.NewUnemployedPaymentAdditionalCopyWithNumberFormat, GetFormattedAmount(_validationCriteria.UnemployedMaximumPaymentAmount), PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries), ElementTextStyle.Body1Regular);

            UnemployedPaymentDescriptionViewModel.ShouldUnderlinePhoneNumbers = IsPhone();

            // Money-masked amount field with a GBP prefix. An empty entry counts as invalid, and
            // each change goes to OnPaymentInput and then to the validator's SetPayment.
            PaymentInputViewModel = new ElementTextInputViewModel(
                leadingText: _resources.CurrencySignPrefixGbp,
                placeholderText: _resources.CurrencyFieldHint,
                onInput: OnPaymentInput,
                validationFunc: _inputValidator.ValidatePayment,
                isFinalInput: true,
                showDoneButton: false,
                isEmptyStringValid: false,
                inputMaskType: InputMaskType.Money);

            // Both format arguments are the zero initial relief, so the message starts out showing
            // zero amounts until SetTaxReliefInfo replaces the text.
            var taxReliefInfo = string.Format(_resources.NewTaxReliefDescriptionFormat, InitialTaxRelief.ToCurrencyString(), InitialTaxRelief.ToCurrencyString());
            TaxReliefInfoViewModel = new ElementContextualNotificationViewModel(
                status: ContextualStatus.NotificationOrAlert,
                text: taxReliefInfo,
                leadingAction: new Tuple<string, IAsyncCommand>(_resources.NewTaxReliefDescriptionLinkText, _elementActions.TaxReliefInfoCommand));

            // Ten source-of-funds options, with "other" last. Choosing it is what the separate
            // free-text input below relates to.
            var sourceOfFundsOptions = new List<string>
            {
                _resources.OptionInheritance,
                _resources.OptionSalary,
                _resources.OptionGift,
                _resources.OptionDivorceSettlement,
                _resources.OptionGamblingWin,
                _resources.OptionHouseSale,
                _resources.OptionCompanyOrShareProfit,
                _resources.OptionRedundancy,
                _resources.OptionRetirementFund,
                _resources.OptionOther
            };

            // Kept as a property, unlike the employment status error, and passed with the
            // validator method in the picker's validation tuple.
            SourceOfFundsErrorViewModel = new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), _resources.SelectHere, false, style: ElementTextStyle.BodyRegularSubtle);
            SourceOfFundsElementPickerViewModel = CreatePickerViewModel(
                title: _resources.FundSourceHeader,
                infoCommand: _elementActions.SourceOfFundsInfoCommand,
                options: sourceOfFundsOptions,
                onInput: OnSourceOfFundsInput,
                validationFunc: new Tuple<Func<string, bool>, ElementLinksViewModel>(_inputValidator.ValidateSourceOfFunds, SourceOfFundsErrorViewModel),
                isEmptyStringValid: false);

            OtherSourceOfFundsInputHeaderViewModel = new ElementTextViewModel(_resources.NewFundSourceOtherHeader, ElementTextStyle.Body1Bold);
            // Free-text input using CreateInput's default text mask. Empty text is invalid, and
            // entries reach the validator's SetOtherSourceOfFunds.
            OtherSourceOfFundsInputViewModel = CreateInput(onInput: OnOtherSourceOfFundsInput, validationFunc: _inputValidator.ValidateOtherSourceOfFunds, isEmptyStringValid: false, placeholderText: _resources.NewFundSourceOtherHint);

            PaymentMethodHeaderViewModel = new ElementTextViewModel(_resources.PaymentMethodHeader, ElementTextStyle.Body1Bold);

            // Both payment method cards start unselected, so no choice reaches the validator until
            // the user taps one.
            var paymentMethodOptions = new List<ElementRadioButtonSelectionCardViewModel>
            {
                new ElementRadioButtonSelectionCardViewModel(isSelected: false,  label:_resources.PaymentMethodDebitCard, chipText: _resources.PaymentMethodDebitCardChipText),
                new ElementRadioButtonSelectionCardViewModel(isSelected: false,  label:_resources.PaymentMethodBacs)
            };

            PaymentMethodRadioGroupViewModel = new ElementRadioButtonSelectionCardGroupViewModel(paymentMethodOptions);
            // The handler is attached after the group is built, so the initial unselected state
            // does not call OnPaymentMethodInput.
            PaymentMethodRadioGroupViewModel.SelectedItemChanged += OnPaymentMethodInput;

            AccountTypeHeaderViewModel = new ElementTextViewModel(_resources.BankAccountTypeHeader, ElementTextStyle.Body1Bold);

            var accountTypeOptions = new List<ElementRadioButtonSelectionCardViewModel>
            {
                new ElementRadioButtonSelectionCardViewModel(isSelected: false,  label:_resources.BankAccountTypePersonal),
                new ElementRadioButtonSelectionCardViewModel(isSelected: false,  label:_resources.BankAccountTypeBusiness)
            };

            AccountTypeRadioGroupViewModel = new ElementRadioButtonSelectionCardGroupViewModel(accountTypeOptions);

            // Unlike the other errors, this copy comes from SinglePaymentDetailsMyMoneyStrings
            // rather than _resources. The phone and non-phone variants follow the same pattern as
            // the residential status error.
            AccountTypeErrorViewModel = IsPhone()
                ? CreateTextWithLinkViewModel(SinglePaymentDetailsMyMoneyStrings.BankAccountTypeBusinessErrorWithoutNumber, SinglePaymentDetailsMyMoneyStrings.CallUsLinkText, _elementActions.BankAccountTypeErrorCommand, ElementTextStyle.BodyRegularSubtle)
                : CreateTextViewModel(string.Format(SinglePaymentDetailsMyMoneyStrings.BankAccountTypeBusinessErrorWithNumberFormat, PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries), ElementTextStyle.BodyRegularSubtle);

            AccountTypeErrorViewModel.ShouldUnderlinePhoneNumbers = IsPhone();

            // Attached only after the error view model exists, so the handler never runs before
            // AccountTypeErrorViewModel is set.
            AccountTypeRadioGroupViewModel.SelectedItemChanged += OnAccountTypeInput;
        }

        private void SetUpMoreAboutYou()
        {
            MoreAboutYouHeaderViewModel = new ElementTextViewModel(_resources.MoreAboutYouHeader, ElementTextStyle.TitleBold);
            // The employed limit of 25000 is formatted into the description copy with
            // ToCurrencyString.
            MoreAboutYouDescriptionViewModel = new ElementTextViewModel(string.Format(_resources.NewFraudLimitExceededAdditionalCopyFormat, GetFormattedAmount(_validationCriteria.EmployedMaximumPaymentAmount)), ElementTextStyle.Body1Regular);
            OccupationHeaderViewModel = new ElementTextViewModel(_resources.CurrentOccupationHeader, ElementTextStyle.Body1Bold);
            OccupationInputViewModel = CreateInput(onInput: OnOccupationInput, validationFunc: _inputValidator.ValidateOccupation, isEmptyStringValid: false, placeholderText: _resources.CurrentOccupationHint);
            SalaryHeaderViewModel = new ElementTextViewModel(_resources.NewCurrentSalaryHeader, ElementTextStyle.Body1Bold);
            // Salary is the only input here where empty text counts as valid. The occupation and
            // payment inputs reject it.
            SalaryInputViewModel = new ElementTextInputViewModel(
                leadingText: _resources.CurrencySignPrefixGbp,
                placeholderText: _resources.CurrencyFieldHint,
                onInput: OnSalaryInput,
                validationFunc: _inputValidator.ValidateSalary,
                showDoneButton: false,
                inputMaskType: InputMaskType.Money,
                isFinalInput: true,
                isEmptyStringValid: true);
        }

        private void SetUpFooter(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // Continue starts disabled. Nothing in this class sets Enabled to true, so enabling it
            // is left to other code holding this view model.
            ContinueViewModel = new ElementActionViewModel(continueCommand, text: _resources.Next, textStyle: ElementTextStyle.Body1Regular) { Enabled = false };
            NeedHelpViewModel = new ElementActionViewModel(needHelpCommand, CallToActionStyleType.Link, _resources.NeedsHelp, textStyle: ElementTextStyle.Body1Regular);
        }

        /// <summary>
        /// A single link whose text is the description link label and whose command is the
        /// anti-financial-crime checks action.
        /// </summary>
        private IList<KeyValuePair<string, IAsyncCommand>> CreateAntiFinancialCrimeChecksCommand()
        {
            return new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.NewDescriptionLinkText, _elementActions.AntiFinancialCrimeChecksCommand)
            };
        }

        /// <summary>
        /// Wraps a picker that shows the "select here" placeholder in grey and is tagged with
        /// SinglePaymentCalsaroPicker. It sits under a title with the contextual help icon, and
        /// tapping that icon runs infoCommand. The validation tuple and the empty-string rule pass
        /// straight through to the picker.
        /// </summary>
        private ElementPickerWithTextAndIconViewModel CreatePickerViewModel(string title, IAsyncCommand infoCommand, IList<string> options, Action<string, string> onInput,
            Tuple<Func<string, bool>, ElementLinksViewModel> validationFunc = null, bool isEmptyStringValid = true)
        {
            var picker = new ElementPickerViewModel(_resources.SelectHere, options, onInput, ElementListInputStyle.GreyPlaceholderText, validationFunction: validationFunc, isEmptyStringValid: isEmptyStringValid)
            {
                DataContext = SinglePaymentCalsaroPicker
            };

            var contextualHelpImage = new ImageData(ImageSource.Resource, ImageIconContextualHelp);

            return new ElementPickerWithTextAndIconViewModel(title, contextualHelpImage, infoCommand, picker);
        }

        /// <summary>
        /// Text with one tappable link. The true flag goes with a non-empty link list, as it does
        /// for the header description.
        /// </summary>
        private ElementLinksViewModel CreateTextWithLinkViewModel(string text, string link, IAsyncCommand linkCommand, ElementTextStyle style)
        {
            var links = new List<KeyValuePair<string, IAsyncCommand>> { new KeyValuePair<string, IAsyncCommand>(link, linkCommand) };

            return new ElementLinksViewModel(links, text, true, style: style);
        }

        /// <summary>
        /// Plain text with no links, using the false flag and an empty link list.
        /// </summary>
        private ElementLinksViewModel CreateTextViewModel(string text, ElementTextStyle textStyle)
        {
            return new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(), text, false, style: textStyle);
        }

        /// <summary>
        /// Text input with a text mask, no Done button and no final-input flag by default. Callers
        /// here override only the validator, the empty-string rule and the placeholder.
        /// </summary>
        private ElementTextInputViewModel CreateInput(Action<string, string> onInput, InputMaskType inputMaskType = InputMaskType.Text, ValidationFunc validationFunc = null, bool isFinalInput = false,
            bool showDoneButton = false, bool isEmptyStringValid = true, string placeholderText = null)
        {
            return new ElementTextInputViewModel(placeholderText: placeholderText, onInput: onInput, inputMaskType: inputMaskType, validationFunc: validationFunc, isFinalInput: isFinalInput,
                showDoneButton: showDoneButton, isEmptyStringValid: isEmptyStringValid);
        }

        /// <summary>
        /// Each text handler below ignores the data context and passes the raw entered or selected
        /// text to the matching setter on the input validator.
        /// </summary>
        private void OnResidentialStatusInput(string dataContext, string text)
        {
            _inputValidator.SetResidencyStatus(text);
        }

        private void OnEmploymentStatusInput(string dataContext, string text)
        {
            _inputValidator.SetEmploymentStatus(text);
        }

        private void OnPaymentInput(string dataContext, string text)
        {
            _inputValidator.SetPayment(text);
        }

        private void OnSourceOfFundsInput(string dataContext, string text)
        {
            _inputValidator.SetSourceOfFunds(text);
        }

        private void OnOtherSourceOfFundsInput(string dataContext, string text)
        {
            _inputValidator.SetOtherSourceOfFunds(text);
        }

        private void OnOccupationInput(string dataContext, string text)
        {
            _inputValidator.SetOccupation(text);
        }

        private void OnSalaryInput(string dataContext, string text)
        {
            _inputValidator.SetSalary(text);
        }

        /// <summary>
        /// Finds the first selected card. If none is selected, nothing is sent; otherwise the
        /// card's label text is passed, e.g. the debit card resource string.
        /// </summary>
        private void OnPaymentMethodInput(object sender, EventArgs e)
        {
            var inputOption = PaymentMethodRadioGroupViewModel.Items.FirstOrDefault(x => x.IsSelected);

            if (inputOption != null)
            {
                _inputValidator.SetPaymentMethod(inputOption.Label);
            }
        }

        /// <summary>
        /// Passes no value. Unlike the payment method handler, this one does not look up the
        /// selected card.
        /// </summary>
        private void OnAccountTypeInput(object sender, EventArgs e)
        {
            _inputValidator.SetBankAccountType();
        }

        /// <summary>
        /// Asks the form validator for the current status. On failure it simply returns without
        /// running the continue command and without showing any message from here.
        /// </summary>
        private async Task ValidateSession(string parameter)
        {
            var success = _formValidator.GetFormValidationStatus();

            if (success)
            {
                await _continueCommand.ExecuteAsync(parameter);
            }
        }

        /// <summary>
        /// Uses the same ToCurrencyString formatting as the tax relief placeholders, so limits and
        /// relief amounts look alike.
        /// </summary>
        private static string GetFormattedAmount(decimal amount)
        {
            return amount.ToCurrencyString();
        }

        /// <summary>
        /// Read while each section is built, so the phone or non-phone variants are fixed at SetUp
        /// time.
        /// </summary>
        private bool IsPhone() => _deviceInfo.DeviceIdiom == DeviceIdiom.Phone;
    }
}
