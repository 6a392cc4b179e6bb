/*
 * Builds and holds the bindable state for one step of a single pension payment form, which
 * collects residential and employment status, the source and amount of the payment, more details
 * about the payer, and bank account details. SetUp must run first. It links the input validator to
 * this instance, routes element actions to OnUserEvent, reads the stored SinglePaymentSession for
 * the amount limits, and then builds each section in order from header to footer. Every picker and
 * text input passes its raw text to a matching setter on the input validator, and nothing here
 * parses or stores entered values. Continue starts disabled. When tapped, it runs ValidateSession,
 * which checks the bank details through the validation behavior and only on success runs the
 * continue command the caller supplied.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Pensions.SinglePayment;
using Bellalin.Mobile.ViewModels.Resources;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System.Collections.Generic;
using System.Threading.Tasks;
using IAsyncCommand = Bellalin.Mobile.Application.Support.Async.Command.IAsyncCommand;
using NonMvvmCrossAsyncCommand = Bellalin.Mobile.Application.Support.Async.Command.NonMvvmCrossAsyncCommand;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// The element view models are created in SetUp, not in the constructor, so every element
    /// property is null until SetUp has run. SetContinueViewModelEnabled and SetTaxReliefInfo
    /// dereference ContinueViewModel and TaxReliefInfoViewModel, so they need SetUp to have been
    /// called first.
    /// </summary>
    public class SinglePaymentDetailsMyMoneyChildViewModel : BaseChildViewModel,
        ISinglePaymentDetailsMyMoneyChildViewModel
    {
        /// <summary>
        /// Resource image name for the help icon placed beside every picker that
        /// CreatePickerViewModel builds.
        /// </summary>
        private const string ImageIconContextualHelp = "icon_contextual_help_dark";
        /// <summary>
        /// Resource image name for the leading icon of the bank account validation error text.
        /// </summary>
        private const string IconStatusError = "icon_status_error";
        /// <summary>
        /// Zero amount, formatted into both placeholders of the tax relief notice when the notice
        /// is first built. SetTaxReliefInfo later replaces that whole text.
        /// </summary>
        private static readonly decimal InitialTaxRelief = 0.0m;
        /// <summary>
        /// Continue command passed to SetUp. The button is not bound to it. ValidateSession runs it
        /// only when the bank account check returns Valid.
        /// </summary>
        private IAsyncCommand<string> _continueCommand;
        private ElementStepCounterViewModel _progressIndicatorViewModel;
        private string _titleViewModel;
        private ElementLinksViewModel _subtitleViewModel;
        private string _aboutYouTitleViewModel;
        private ElementPickerWithTextAndIconViewModel _residentialStatusElementPickerViewModel;
        private bool _showRestrictedResidentialElements;
        private ElementLinksViewModel _residentialStatusErrorViewModel;
        private ElementLinksViewModel _employmentStatusErrorViewModel;
        private ElementPickerWithTextAndIconViewModel _employmentStatusElementPickerViewModel;
        private string _aboutThePaymentTitleViewModel;
        private ElementPickerWithTextAndIconViewModel _sourceOfFundsStatusElementPickerViewModel;
        private bool _showOtherSourceOfFundsInput;
        private string _otherSourceOfFundsInputHeaderViewModel;
        private ElementTextInputViewModel _otherSourceOfFundsInputViewModel;
        private string _paymentHeaderViewModel;
        private bool _showPaymentDescription;
        private bool _displayPaymentTooHighError;
        private ElementLinksViewModel _paymentDescriptionViewModel;
        private ElementTextInputViewModel _paymentInputViewModel;
        private ElementContextualNotificationViewModel _taxReliefInfoViewModel;
        private bool _showMoreAboutYouSection;
        private string _moreAboutYouTitleViewModel;
        private string _moreAboutYouDescriptionLabel;
        private string _occupationHeaderViewModel;
        private ElementTextInputViewModel _occupationInputViewModel;
        private string _salaryHeaderViewModel;
        private ElementTextInputViewModel _salaryInputViewModel;
        private string _bankAccountTitleViewModel;
        private string _bankAccountSubtitleViewModel;
        private bool _showBankAccountValidationError;
        private ElementTextWithLeadingImageViewModel _bankAccountValidationErrorViewModel;
        private ElementPickerWithTextAndIconViewModel _accountTypeElementPickerViewModel;
        private bool _showAccountTypeError;
        private ElementLinksViewModel _accountTypeErrorViewModel;
        private string _accountHolderNameHeaderViewModel;
        private ElementTextInputViewModel _accountHolderNameInputViewModel;
        private string _accountNumberHeaderViewModel;
        private ElementTextInputViewModel _accountNumberInputViewModel;
        private string _sortCodeHeaderViewModel;
        private ElementTextInputViewModel _sortCodeInputViewModel;
        private string _buildingSocietyNumberHeaderViewModel;
        private ElementTextInputViewModel _buildingSocietyNumberInputViewModel;
        private bool _showAccountRestrictedElements;
        private ElementActionViewModel _continueViewModel;
        private ElementActionViewModel _needHelpViewModel;
        /// <summary>
        /// Collaborators are assigned once in the constructor and never replaced. The input
        /// validator receives every entered value, and the element actions supply the commands
        /// behind links and help icons.
        /// </summary>
        private readonly ISinglePaymentBankAccountValidationBehavior _bankAccountValidationBehavior;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentDetailsMyMoneyFormValidator _formValidator;
        private readonly ISimplePopupPresenter _simplePopupPresenter;
        private readonly ISinglePaymentDetailsMyMoneyResources _resources;
        private readonly ISinglePaymentInAppCommonResources _commonResources;
        private readonly ICommonCtaResources _commonCtaResources;
        private readonly ISinglePaymentDetailsMyMoneyInputValidator _singlePaymentDetailsMyMoneyInputValidator;
        private readonly ISinglePaymentDetailsMyMoneyElementActions _singlePaymentDetailsMyMoneyElementActions;

        public ElementStepCounterViewModel ProgressIndicatorViewModel
        {
            get => _progressIndicatorViewModel;
            private set => SetPropertyIfChanged(ref _progressIndicatorViewModel, value);
        }

        public string TitleLabel
        {
            get => _titleViewModel;
            private set => SetPropertyIfChanged(ref _titleViewModel, value);
        }

        public ElementLinksViewModel SubtitleViewModel
        {
            get => _subtitleViewModel;
            private set => SetPropertyIfChanged(ref _subtitleViewModel, value);
        }

        public string AboutYouTitleLabel
        {
            get => _aboutYouTitleViewModel;
            private set => SetPropertyIfChanged(ref _aboutYouTitleViewModel, value);
        }

        public ElementPickerWithTextAndIconViewModel ResidentialStatusElementPickerViewModel
        {
            get => _residentialStatusElementPickerViewModel;
            private set => SetPropertyIfChanged(ref _residentialStatusElementPickerViewModel, value);
        }

        /// <summary>
        /// This setter is public, unlike those of the element properties, so code holding this view
        /// model can toggle the flag. SetUp sets it to true.
        /// </summary>
        public bool ShowRestrictedResidentialElements
        {
            get => _showRestrictedResidentialElements;
            set => SetPropertyIfChanged(ref _showRestrictedResidentialElements, value);
        }

        public ElementLinksViewModel ResidentialStatusErrorViewModel
        {
            get => _residentialStatusErrorViewModel;
            private set => SetPropertyIfChanged(ref _residentialStatusErrorViewModel, value);
        }

        public ElementLinksViewModel EmploymentStatusErrorViewModel
        {
            get => _employmentStatusErrorViewModel;
            private set => SetPropertyIfChanged(ref _employmentStatusErrorViewModel, value);
        }

        public ElementPickerWithTextAndIconViewModel EmploymentStatusElementPickerViewModel
        {
            get => _employmentStatusElementPickerViewModel;
            private set => SetPropertyIfChanged(ref _employmentStatusElementPickerViewModel, value);
        }

        public string AboutThePaymentTitleLabel
        {
            get => _aboutThePaymentTitleViewModel;
            private set => SetPropertyIfChanged(ref _aboutThePaymentTitleViewModel, value);
        }

        public ElementPickerWithTextAndIconViewModel SourceOfFundsStatusElementPickerViewModel
        {
            get => _sourceOfFundsStatusElementPickerViewModel;
            private set => SetPropertyIfChanged(ref _sourceOfFundsStatusElementPickerViewModel, value);
        }

        /// <summary>
        /// Starts false and nothing in this class sets it, so the other-source input built in
        /// SetUpAboutThePayment stays hidden until code outside this class turns it on.
        /// </summary>
        public bool ShowOtherSourceOfFundsInput
        {
            get => _showOtherSourceOfFundsInput;
            set => SetPropertyIfChanged(ref _showOtherSourceOfFundsInput, value);
        }

        public string OtherSourceOfFundsInputHeaderLabel
        {
            get => _otherSourceOfFundsInputHeaderViewModel;
            private set => SetPropertyIfChanged(ref _otherSourceOfFundsInputHeaderViewModel, value);
        }

        public ElementTextInputViewModel OtherSourceOfFundsInputViewModel
        {
            get => _otherSourceOfFundsInputViewModel;
            private set => SetPropertyIfChanged(ref _otherSourceOfFundsInputViewModel, value);
        }

        public string PaymentHeaderLabel
        {
            get => _paymentHeaderViewModel;
            private set => SetPropertyIfChanged(ref _paymentHeaderViewModel, value);
        }

        /// <summary>
        /// Public and never set in this class, so the payment description is hidden until outside
        /// code sets it.
        /// </summary>
        public bool ShowPaymentDescription
        {
            get => _showPaymentDescription;
            set => SetPropertyIfChanged(ref _showPaymentDescription, value);
        }

        /// <summary>
        /// Public flag that this class never sets. It is exposed for binding and for whoever holds
        /// this instance.
        /// </summary>
        public bool DisplayPaymentTooHighError
        {
            get => _displayPaymentTooHighError;
            set => SetPropertyIfChanged(ref _displayPaymentTooHighError, value);
        }

        public ElementLinksViewModel PaymentDescriptionViewModel
        {
            get => _paymentDescriptionViewModel;
            private set => SetPropertyIfChanged(ref _paymentDescriptionViewModel, value);
        }

        public ElementTextInputViewModel PaymentInputViewModel
        {
            get => _paymentInputViewModel;
            private set => SetPropertyIfChanged(ref _paymentInputViewModel, value);
        }

        public ElementContextualNotificationViewModel TaxReliefInfoViewModel
        {
            get => _taxReliefInfoViewModel;
            private set => SetPropertyIfChanged(ref _taxReliefInfoViewModel, value);
        }

        /// <summary>
        /// Starts false and nothing here sets it, although SetUpMoreAboutYou builds all of the
        /// section's elements up front.
        /// </summary>
        public bool ShowMoreAboutYouSection
        {
            get => _showMoreAboutYouSection;
            set => SetPropertyIfChanged(ref _showMoreAboutYouSection, value);
        }

        public string MoreAboutYouTitleLabel
        {
            get => _moreAboutYouTitleViewModel;
            private set => SetPropertyIfChanged(ref _moreAboutYouTitleViewModel, value);
        }

        public string MoreAboutYouDescriptionLabel
        {
            get => _moreAboutYouDescriptionLabel;
            private set => SetPropertyIfChanged(ref _moreAboutYouDescriptionLabel, value);
        }

        public string OccupationHeaderLabel
        {
            get => _occupationHeaderViewModel;
            private set => SetPropertyIfChanged(ref _occupationHeaderViewModel, value);
        }

        public ElementTextInputViewModel OccupationInputViewModel
        {
            get => _occupationInputViewModel;
            private set => SetPropertyIfChanged(ref _occupationInputViewModel, value);
        }

        public string SalaryHeaderLabel
        {
            get => _salaryHeaderViewModel;
            private set => SetPropertyIfChanged(ref _salaryHeaderViewModel, value);
        }

        public ElementTextInputViewModel SalaryInputViewModel
        {
            get => _salaryInputViewModel;
            private set => SetPropertyIfChanged(ref _salaryInputViewModel, value);
        }

        public string BankAccountTitleLabel
        {
            get => _bankAccountTitleViewModel;
            private set => SetPropertyIfChanged(ref _bankAccountTitleViewModel, value);
        }

        public string BankAccountSubtitleLabel
        {
            get => _bankAccountSubtitleViewModel;
            private set => SetPropertyIfChanged(ref _bankAccountSubtitleViewModel, value);
        }

        /// <summary>
        /// ValidateSession sets this to true when the bank check returns Invalid. Nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool ShowBankAccountValidationError
        {
            get => _showBankAccountValidationError;
            set => SetPropertyIfChanged(ref _showBankAccountValidationError, value);
        }

        public ElementTextWithLeadingImageViewModel BankAccountValidationErrorViewModel
        {
            get => _bankAccountValidationErrorViewModel;
            private set => SetPropertyIfChanged(ref _bankAccountValidationErrorViewModel, value);
        }

        public ElementPickerWithTextAndIconViewModel AccountTypeElementPickerViewModel
        {
            get => _accountTypeElementPickerViewModel;
            private set => SetPropertyIfChanged(ref _accountTypeElementPickerViewModel, value);
        }

        /// <summary>
        /// Public flag that this class never sets. AccountTypeErrorViewModel is built regardless of
        /// its value.
        /// </summary>
        public bool ShowAccountTypeError
        {
            get => _showAccountTypeError;
            set => SetPropertyIfChanged(ref _showAccountTypeError, value);
        }

        public ElementLinksViewModel AccountTypeErrorViewModel
        {
            get => _accountTypeErrorViewModel;
            private set => SetPropertyIfChanged(ref _accountTypeErrorViewModel, value);
        }

        public string AccountHolderNameHeaderLabel
        {
            get => _accountHolderNameHeaderViewModel;
            private set => SetPropertyIfChanged(ref _accountHolderNameHeaderViewModel, value);
        }

        public ElementTextInputViewModel AccountHolderNameInputViewModel
        {
            get => _accountHolderNameInputViewModel;
            private set => SetPropertyIfChanged(ref _accountHolderNameInputViewModel, value);
        }

        public string AccountNumberHeaderLabel
        {
            get => _accountNumberHeaderViewModel;
            private set => SetPropertyIfChanged(ref _accountNumberHeaderViewModel, value);
        }

        public ElementTextInputViewModel AccountNumberInputViewModel
        {
            get => _accountNumberInputViewModel;
            private set => SetPropertyIfChanged(ref _accountNumberInputViewModel, value);
        }

        public string SortCodeHeaderLabel
        {
            get => _sortCodeHeaderViewModel;
            private set => SetPropertyIfChanged(ref _sortCodeHeaderViewModel, value);
        }

        public ElementTextInputViewModel SortCodeInputViewModel
        {
            get => _sortCodeInputViewModel;
            private set => SetPropertyIfChanged(ref _sortCodeInputViewModel, value);
        }

        public string BuildingSocietyNumberHeaderLabel
        {
            get => _buildingSocietyNumberHeaderViewModel;
            private set => SetPropertyIfChanged(ref _buildingSocietyNumberHeaderViewModel, value);
        }

        public ElementTextInputViewModel BuildingSocietyNumberInputViewModel
        {
            get => _buildingSocietyNumberInputViewModel;
            private set => SetPropertyIfChanged(ref _buildingSocietyNumberInputViewModel, value);
        }

        /// <summary>
        /// Turned on by SetUp together with ShowRestrictedResidentialElements. It is the only other
        /// Show flag that starts true.
        /// </summary>
        public bool ShowAccountRestrictedElements
        {
            get => _showAccountRestrictedElements;
            set => SetPropertyIfChanged(ref _showAccountRestrictedElements, value);
        }

        public ElementActionViewModel ContinueViewModel
        {
            get => _continueViewModel;
            private set => SetPropertyIfChanged(ref _continueViewModel, value);
        }

        public ElementActionViewModel NeedHelpViewModel
        {
            get => _needHelpViewModel;
            private set => SetPropertyIfChanged(ref _needHelpViewModel, value);
        }
        
        /// <summary>
        /// Raised for each event the element actions report once SetUp has linked them, with this
        /// view model as sender. The null-conditional invoke drops an event when there are no
        /// subscribers.
        /// </summary>
        public event EventHandler<SinglePaymentDetailsEventType> OnUserEvent;

        /// <summary>
        /// Only stores the dependencies. No element is built and the session is not read until
        /// SetUp runs.
        /// </summary>
        public SinglePaymentDetailsMyMoneyChildViewModel(
            ISinglePaymentBankAccountValidationBehavior bankAccountValidationBehavior,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentDetailsMyMoneyFormValidator formValidator,
            ISimplePopupPresenter simplePopupPresenter,
            ISinglePaymentDetailsMyMoneyResources resources,
            ISinglePaymentInAppCommonResources commonResources,
            ICommonCtaResources commonCtaResources,
            ISinglePaymentDetailsMyMoneyInputValidator singlePaymentDetailsMyMoneyInputValidator,
            ISinglePaymentDetailsMyMoneyElementActions singlePaymentDetailsMyMoneyElementActions)
        {
            _bankAccountValidationBehavior = bankAccountValidationBehavior;
            _sessionRepository = sessionRepository;
            _formValidator = formValidator;
            _simplePopupPresenter = simplePopupPresenter;
            _resources = resources;
            _commonResources = commonResources;
            _commonCtaResources = commonCtaResources;
            _singlePaymentDetailsMyMoneyInputValidator = singlePaymentDetailsMyMoneyInputValidator;
            _singlePaymentDetailsMyMoneyElementActions = singlePaymentDetailsMyMoneyElementActions;
        }

        public void SetContinueViewModelEnabled(bool enabled)
        {
            // Enabled is changed on the existing element, so no property setter runs. The explicit
            // notification on the next line is what makes bound views see the new state. Before
            // SetUp this throws NullReferenceException, because ContinueViewModel is still null.
            ContinueViewModel.Enabled = enabled;
            RaisePropertyChanged(nameof(ContinueViewModel));
        }

        public void SetTaxReliefInfo(string text)
        {
            // The text is replaced on the existing notice rather than on a new instance, so the
            // change notification must be raised by hand. TaxReliefInfoViewModel is null until
            // SetUpAboutThePayment has run inside SetUp.
            TaxReliefInfoViewModel.Text = text;
            RaisePropertyChanged(nameof(TaxReliefInfoViewModel));
        }

        /// <summary>
        /// Call once, before the view uses any element. The validator and element actions are set
        /// up first, then the continue command is stored and the session is read. After that the
        /// sections are built top to bottom, each relying on delegates, commands and limits made
        /// ready by the earlier steps.
        /// </summary>
        public void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // Gives the validator this instance, the form validator and four of the validator's
            // own validation methods as delegates. These are the same methods that the payment,
            // occupation and salary inputs below use as their validationFunc.
            _singlePaymentDetailsMyMoneyInputValidator.SetUp(this,
                _formValidator,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateUnemployedPaymentField,
                _singlePaymentDetailsMyMoneyInputValidator.ValidatePaymentField,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateOccupation,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateSalaryField);

            // Every event type the element actions report is turned into OnUserEvent with this
            // view model as sender. Until this call, nothing links those actions to the event.
            _singlePaymentDetailsMyMoneyElementActions.SetUp(eventType => OnUserEvent?.Invoke(this, eventType));

            // Kept for later rather than bound to the button. See ValidateSession, which runs it
            // only after the bank details pass.
            _continueCommand = continueCommand;
            
            // Read once here. This snapshot supplies the unemployed limit and tax relief
            // percentage to the payment section and the employed limit to the more-about-you
            // section.
            var sessionModel = GetSinglePaymentSession();

            // These two restricted groups start visible. Every other Show flag keeps its default
            // of false.
            ShowRestrictedResidentialElements = true;
            ShowAccountRestrictedElements = true;

            SetUpHeader();
            SetUpAboutYou();
            SetUpAboutThePayment(sessionModel);
            SetUpBankAccount();
            SetUpMoreAboutYou(sessionModel);
            // Continue is bound to a wrapper around ValidateSession, not to continueCommand, so
            // each tap checks the bank details before the caller's command runs. needHelpCommand
            // is bound directly.
            SetUpFooter(new NonMvvmCrossAsyncCommand<string>(ValidateSession), needHelpCommand);
        }

        private void SetUpHeader()
        {
            // The step counter is built from fixed arguments, not from the session.
            ProgressIndicatorViewModel = new ElementStepCounterViewModel(3,1);
            TitleLabel = SinglePaymentDetailsMyMoneyStrings.Title;
            // Subtitle with a single link, whose command is read from the element actions at this
            // point.
            SubtitleViewModel = new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(
                    SinglePaymentDetailsMyMoneyStrings.SubtitleLinkText,
                    _singlePaymentDetailsMyMoneyElementActions.SubtitleLinkCommand)
            }, SinglePaymentDetailsMyMoneyStrings.Subtitle, true, style: ElementTextStyle.RegularSmall);
        }

        private void SetUpAboutYou()
        {
            // The pickers report the selected option as text through onInput, so these display
            // strings, not positions, are what reach the input validator.
            var residentialStatusOptions = new List<string>
            {
                SinglePaymentDetailsMyMoneyStrings.QuestionResidentialUKResident,
                SinglePaymentDetailsMyMoneyStrings.QuestionResidentialCrownServant,
                SinglePaymentDetailsMyMoneyStrings.QuestionResidentialNonUKResident
            };

            var employmentStatusOptions = new List<string>
            {
                SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusEmployed,
                SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusSelfEmployed,
                SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusUnemployed
            };

            AboutYouTitleLabel = SinglePaymentDetailsMyMoneyStrings.AboutYouTitle;
            
            // Built before the picker because the picker's validation tuple captures the current
            // value of this property. Building it afterwards would put null into the tuple.
            ResidentialStatusErrorViewModel =
                CreateErrorTextWithLinkViewModel(
                    SinglePaymentDetailsMyMoneyStrings.QuestionResidentalError,
                    SinglePaymentDetailsMyMoneyStrings.CallUsLinkText,
                    _singlePaymentDetailsMyMoneyElementActions.ResidentialStatusErrorCommand);
            
            // The tuple pairs ValidateResidentialStatus with the error view model shown when it
            // fails. The trailing false makes an empty selection invalid.
            ResidentialStatusElementPickerViewModel = CreatePickerViewModel(
                SinglePaymentDetailsMyMoneyStrings.QuestionResidentialTitle,
                _singlePaymentDetailsMyMoneyElementActions.ResidentialStatusInfoCommand,
                residentialStatusOptions,
                OnResidentialStatusInput,
                new Tuple<Func<string, bool>, ElementLinksViewModel>(
                    _singlePaymentDetailsMyMoneyInputValidator.ValidateResidentialStatus,
                    ResidentialStatusErrorViewModel), false);
            
            // Plain red prompt text with an empty link list, unlike the residential error, which
            // carries a call-us link. Like the residential error, it is built before its picker so
            // that the tuple below captures it.
            EmploymentStatusErrorViewModel = new ElementLinksViewModel(new List<KeyValuePair<string, IAsyncCommand>>(),
                SinglePaymentDetailsMyMoneyStrings.QuestionPleaseSelectAnOption, false, style: ElementTextStyle.RegularSmallRed);

            // Same pattern as the residential picker: ValidateEmploymentStatus is paired with its
            // error view model, and an empty selection is invalid.
            EmploymentStatusElementPickerViewModel = CreatePickerViewModel(
                SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusTitle,
                _singlePaymentDetailsMyMoneyElementActions.EmploymentStatusInfoCommand,
                employmentStatusOptions,
                OnEmploymentStatusInput,
                new Tuple<Func<string, bool>, ElementLinksViewModel>(
                    _singlePaymentDetailsMyMoneyInputValidator.ValidateEmploymentStatus,
                    EmploymentStatusErrorViewModel), false);
        }

        private void SetUpAboutThePayment(SinglePaymentSession sessionModel)
        {
            // Ten fixed options, ending with the Other option that the separate free-text input
            // below is meant to accompany.
            var sourceOfFundsOptions = new List<string>
            {
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundInheritance,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundSalary,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundGift,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundDivorceSettlement,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundLotteryWin,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundPropertySale,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundProfits,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundRedundancy,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundRetirementFund,
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundOther
            };

            AboutThePaymentTitleLabel = SinglePaymentDetailsMyMoneyStrings.AboutPaymentTitle;
            
            // Built with no validation tuple and with an empty selection allowed, unlike the two
            // About You pickers. OnSourceOfFundsInput still passes each choice to the validator.
            SourceOfFundsStatusElementPickerViewModel = CreatePickerViewModel(
                SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundTitle,
                _singlePaymentDetailsMyMoneyElementActions.SourceOfFundsInfoCommand,
                sourceOfFundsOptions,
                OnSourceOfFundsInput);

            OtherSourceOfFundsInputHeaderLabel = SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundOtherDetailsTitle;
            
            // The free-text input is created even though ShowOtherSourceOfFundsInput starts false.
            // Once shown, an empty value fails ValidateOtherSourceOfFunds.
            OtherSourceOfFundsInputViewModel = CreateInput(OnOtherSourceOfFundsInput,
                validationFunc: _singlePaymentDetailsMyMoneyInputValidator.ValidateOtherSourceOfFunds,
                isEmptyStringValid: false,
                placeholderText: _resources.OtherSourceOfFundsPlaceholder);

            PaymentHeaderLabel = SinglePaymentDetailsMyMoneyStrings.QuestionHowMuchTitle;

            // The limit shown here is the unemployed maximum from the session's validation
            // criteria.
            var maximumPaymentAmount = sessionModel.ValidationCriteria.UnemployedMaximumPaymentAmount;
            // TaxReliefPercentage is multiplied in directly, so it is used as a fraction. A
            // maximum of 2880 with 0.25 gives a relief of 720, and the next line gives a total of
            // 3600.
            var taxReliefAmount = maximumPaymentAmount * sessionModel.ValidationCriteria.TaxReliefPercentage;
            var maximumPaymentWithTaxRelief = maximumPaymentAmount + taxReliefAmount;
            // Both amounts are formatted with the same currency extension that GetFormattedAmount
            // wraps.
            var formattedMaximumPayment = GetFormattedAmount(maximumPaymentAmount);
            var formattedMaximumPaymentWithTaxRelief = GetFormattedAmount(maximumPaymentWithTaxRelief);
            // The formatted maximum, placed into its own format string, is given to the links view
            // model as a bold section, so that part of the description is emphasised.
            var boldSections = new List<string>
            {
                string.Format(
                    SinglePaymentDetailsMyMoneyStrings.QuestionHowMuchSubtitleUnemployedBoldSectionFormat,
                    formattedMaximumPayment)
            };

            // The description fills its format with the plain maximum and the maximum with tax
            // relief, and it carries a call-us link. The explicit nulls and default alignment fill
            // positional arguments so that boldSections can be passed last.
            PaymentDescriptionViewModel = new ElementLinksViewModel(
                new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(
                        SinglePaymentDetailsMyMoneyStrings.CallUsLinkText,
                        _singlePaymentDetailsMyMoneyElementActions.PaymentDescriptionCommand)
                }, 
                string.Format(
                    SinglePaymentDetailsMyMoneyStrings.QuestionHowMuchSubtitleUnemployedFormat,
                    formattedMaximumPayment,
                    formattedMaximumPaymentWithTaxRelief),
                true,
                null,
                ElementTextStyle.RegularSmall,
                null,
                null,
                default(Alignment),
                boldSections);
            // Currency input with a GBP prefix and UK currency mask, validated by
            // ValidatePaymentField, which is the same delegate handed to the validator in SetUp.
            // An empty value is invalid, and it is marked as a final input with no done button.
            PaymentInputViewModel = new ElementTextInputViewModel(
                leadingText: SinglePaymentInAppDetailStrings.CurrencySignPrefixGbp,
                placeholderText: SinglePaymentInAppDetailStrings.CurrencyFieldHint,
                onInput: OnPaymentInput,
                inputMaskType: InputMaskType.UkCurrency,
                validationFunc: _singlePaymentDetailsMyMoneyInputValidator.ValidatePaymentField,
                isFinalInput: true,
                showDoneButton: false,
                isEmptyStringValid: false);

            // Both placeholders get zero as a currency string. The real figures only appear once
            // something calls SetTaxReliefInfo.
            var taxReliefInformation = string.Format(
                SinglePaymentDetailsMyMoneyStrings.TaxReliefInformationFormat,
                InitialTaxRelief.ToCurrencyString(),
                InitialTaxRelief.ToCurrencyString());
            // Info-styled notice whose link runs the tax relief command from the element actions.
            // The three flags are passed by position.
            TaxReliefInfoViewModel = new ElementContextualNotificationViewModel(
                ContextualStatus.Info,
                taxReliefInformation,
                new Tuple<string, IAsyncCommand>(
                    SinglePaymentDetailsMyMoneyStrings.TaxReliefInformationLinkText,
                    _singlePaymentDetailsMyMoneyElementActions.TaxReliefInfoCommand),
                false,
                true,
                false);
        }

        private void SetUpBankAccount()
        {
            // Two account types. The validator receives the chosen text through
            // OnBankAccountTypeInput.
            var bankAccountTypeOptions = new List<string>
            {
                SinglePaymentDetailsMyMoneyStrings.BankAccountTypePersonal,
                SinglePaymentDetailsMyMoneyStrings.BankAccountTypeBusiness
            };
            
            BankAccountTitleLabel = SinglePaymentDetailsMyMoneyStrings.HeaderBankTitle;
            BankAccountSubtitleLabel = SinglePaymentDetailsMyMoneyStrings.HeaderBankSubtitle;
            
            // Red text with a small leading error icon, shown through
            // ShowBankAccountValidationError after ValidateSession gets an Invalid result.
            BankAccountValidationErrorViewModel =
                new ElementTextWithLeadingImageViewModel(SinglePaymentDetailsMyMoneyStrings.BankAccountValidationInvalidMessage,
                    ElementTextStyle.RegularSmallRed,
                    new ImageData(ImageSource.Resources, IconStatusError), LeadingImageSize.Small);
            
            // Built before the picker for the same reason as the residential error: the picker's
            // validation tuple captures this instance when it is created.
            AccountTypeErrorViewModel = CreateErrorTextWithLinkViewModel(
                SinglePaymentDetailsMyMoneyStrings.BankAccountTypeBusinessErrorWithoutNumber,
                SinglePaymentDetailsMyMoneyStrings.CallUsLinkText,
                _singlePaymentDetailsMyMoneyElementActions.BankAccountTypeErrorCommand);

            // Passing null for the info command gives this picker's help icon no command.
            // ValidateAccountType, paired with the error above, rejects an empty selection.
            AccountTypeElementPickerViewModel = CreatePickerViewModel(
                SinglePaymentDetailsMyMoneyStrings.BankAccountTypeTitle,
                null,
                bankAccountTypeOptions,
                OnBankAccountTypeInput,
                new Tuple<Func<string, bool>, ElementLinksViewModel>(
                    _singlePaymentDetailsMyMoneyInputValidator.ValidateAccountType,
                    AccountTypeErrorViewModel), false);

            AccountHolderNameHeaderLabel = SinglePaymentDetailsMyMoneyStrings.BankAccountHolderNameTitle;
            
            AccountHolderNameInputViewModel = CreateInput(OnAccountHolderNameInput,
                validationFunc: _singlePaymentDetailsMyMoneyInputValidator.ValidateAccountHolderName,
                isEmptyStringValid: false,
                placeholderText: _resources.AccountHolderNamePlaceholder);

            AccountNumberHeaderLabel = SinglePaymentDetailsMyMoneyStrings.BankAccountNumberTitle;
            
            // Uses the bank account number mask and shows a done button. An empty value is
            // invalid.
            AccountNumberInputViewModel = CreateInput(OnAccountNumberInput,
                InputMaskType.BankAccountNumber,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateAccountNumber,
                showDoneButton: true,
                isEmptyStringValid: false,
                placeholderText: _resources.AccountNumberPlaceholder);

            SortCodeHeaderLabel = SinglePaymentDetailsMyMoneyStrings.BankSortCodeTitle;
            // Same settings as the account number input, but with the sort code mask and
            // ValidateSortCode.
            SortCodeInputViewModel = CreateInput(OnSortCodeInput, InputMaskType.SortCode,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateSortCode,
                showDoneButton: true,
                isEmptyStringValid: false,
                placeholderText: _resources.SortCodePlaceholder);

            BuildingSocietyNumberHeaderLabel = SinglePaymentDetailsMyMoneyStrings.BankBuildingSocietyNumberTitle;
            
            // This is the only bank input that accepts an empty value, and it is the section's
            // final input. It uses the same mask as the account number.
            BuildingSocietyNumberInputViewModel = CreateInput(OnBuildingSocietyNumberInput,
                InputMaskType.BankAccountNumber,
                _singlePaymentDetailsMyMoneyInputValidator.ValidateBuildingSocietyNumber,
                isFinalInput: true,
                placeholderText: _resources.BuildingSocietyRollNumberPlaceholder,
                isEmptyStringValid: true);
        }

        private void SetUpMoreAboutYou(SinglePaymentSession sessionModel)
        {
            MoreAboutYouTitleLabel = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouTitle;
            // This description uses the employed maximum from the session, while the payment
            // description above uses the unemployed maximum.
            MoreAboutYouDescriptionLabel = string.Format(
                SinglePaymentDetailsMyMoneyStrings.MoreAboutYouDescriptionFormat,
                GetFormattedAmount(sessionModel.ValidationCriteria.EmployedMaximumPaymentAmount));
            OccupationHeaderLabel = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouOccupationTitle;
            
            // Built with CreateInput's defaults apart from validation and placeholder, so it has
            // no mask and no done button. An empty occupation is invalid.
            OccupationInputViewModel = CreateInput(OnOccupationInput,
                validationFunc: _singlePaymentDetailsMyMoneyInputValidator.ValidateOccupation,
                isEmptyStringValid: false,
                placeholderText: _resources.YourOccupationPlaceholder);

            SalaryHeaderLabel = SinglePaymentDetailsMyMoneyStrings.MoreAboutYouSalaryTitle;
           
            // Same currency setup as the payment input, but an empty salary is valid.
            // ValidateSalaryField is also among the delegates handed to the validator in SetUp.
            SalaryInputViewModel = new ElementTextInputViewModel(
                leadingText: SinglePaymentInAppDetailStrings.CurrencySignPrefixGbp,
                placeholderText: SinglePaymentInAppDetailStrings.CurrencyFieldHint,
                onInput: OnSalaryInput,
                inputMaskType: InputMaskType.UkCurrency,
                validationFunc: _singlePaymentDetailsMyMoneyInputValidator.ValidateSalaryField,
                isFinalInput: true,
                showDoneButton: false,
                isEmptyStringValid: true);
        }

        private void SetUpFooter(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand)
        {
            // Continue starts disabled. Only SetContinueViewModelEnabled changes that, so the
            // button stays off until something holding this instance enables it.
            ContinueViewModel = new ElementActionViewModel(continueCommand,
                CallToActionStyleType.Primary, _commonCtaResources.Continue, null)
            {
                Enabled = false
            };
            // Link-styled action that runs needHelpCommand directly, with no check in between.
            NeedHelpViewModel = new ElementActionViewModel(needHelpCommand,
                CallToActionStyleType.Link, _commonResources.ButtonNeedHelp);
        }

        /// <summary>
        /// Builds red small-text error content with exactly one link, used for the residential and
        /// account type errors.
        /// </summary>
        private ElementLinksViewModel CreateErrorTextWithLinkViewModel(
            string text,
            string link,
            IAsyncCommand linkCommand) =>
            new ElementLinksViewModel(
                new List<KeyValuePair<string, IAsyncCommand>>
                {
                    new KeyValuePair<string, IAsyncCommand>(link, linkCommand)
                }, text, true, style: ElementTextStyle.RegularSmallRed);

        /// <summary>
        /// The defaults are no mask, no validation, not final, no done button, and empty valid, so
        /// each caller that needs an empty value to fail must pass isEmptyStringValid: false. The
        /// first two constructor arguments are always null here, unlike the currency inputs, which
        /// set a leading GBP prefix.
        /// </summary>
        private ElementTextInputViewModel CreateInput(
            Action<string, string> onInput,
            InputMaskType inputMaskType = InputMaskType.None,
            ValidationFunc validationFunc = null,
            bool isFinalInput = false,
            bool showDoneButton = false,
            bool isEmptyStringValid = true,
            string placeholderText = null) =>
            new ElementTextInputViewModel(
                null, 
                null, 
                placeholderText,
                onInput, 
                inputMaskType,
                validationFunc,
                isFinalInput,
                showDoneButton,
                isEmptyStringValid);

        /// <summary>
        /// Wraps a picker in a titled element with a help icon. When validationFunc is null the
        /// picker gets no validation, and isEmptyStringValid defaults to true.
        /// </summary>
        private ElementPickerWithTextAndIconViewModel CreatePickerViewModel(string title, 
            IAsyncCommand infoCommand,
            IList<string> options, 
            Action<string, string> onInput,
            Tuple<Func<string, bool>, ElementLinksViewModel> validationFunc = null,
            bool isEmptyStringValid = true)
        {
            // Every picker shows the same please-select prompt and is given the same DataContext
            // string. The onInput handlers in this class ignore dataContext, so it does not tell
            // the pickers apart here.
            var elementPickerViewModel = new ElementPickerViewModel(
                SinglePaymentDetailsMyMoneyStrings.QuestionPleaseSelectAnOption,
                options,
                onInput,
                validationFunction: validationFunc,
                isEmptyStringValid: isEmptyStringValid)
            {
                DataContext = "SinglePaymentMyMoneyPicker"
            };

            // Every picker uses the same help icon. When infoCommand is null, as for the account
            // type picker, the icon has no command.
            var imageData = new ImageData(ImageSource.Resources, ImageIconContextualHelp);
            var elementTextWithLeadingImageViewModel =
                new ElementPickerWithTextAndIconViewModel(title, imageData, infoCommand, elementPickerViewModel);

            return elementTextWithLeadingImageViewModel;
        }

        /// <summary>
        /// Formats an amount through the currency extension. It is used for both payment limits and
        /// the employed limit.
        /// </summary>
        private static string GetFormattedAmount(decimal amount) =>
            amount.ToCurrencyString();

        /// <summary>
        /// Each On*Input handler below ignores dataContext and passes the raw text straight to the
        /// matching setter on the input validator. No parsing, trimming or storing happens in this
        /// class.
        /// </summary>
        private void OnResidentialStatusInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetResidencyStatus(text);

        private void OnEmploymentStatusInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetEmploymentStatus(text);

        private void OnOccupationInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetOccupation(text);

        private void OnSourceOfFundsInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetSourceOfFunds(text);

        private void OnOtherSourceOfFundsInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetOtherSourceOfFunds(text);

        private void OnPaymentInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetPayment(text);

        private void OnSalaryInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetSalary(text);

        private void OnBankAccountTypeInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetBankAccountType(text);

        private void OnAccountHolderNameInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetAccountHolderName(text);

        private void OnAccountNumberInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetAccountNumber(text);

        private void OnSortCodeInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetSortCode(text);

        private void OnBuildingSocietyNumberInput(string dataContext, string text) =>
            _singlePaymentDetailsMyMoneyInputValidator.SetBuildingSocietyNumber(text);

        /// <summary>
        /// Fetches from the repository on each call rather than caching. SetUp and ValidateSession
        /// each call it, so each reads whatever is stored at that moment.
        /// </summary>
        private SinglePaymentSession GetSinglePaymentSession() =>
            _sessionRepository.Get<SinglePaymentSession>();

        /// <summary>
        /// Runs when Continue is tapped. It validates the session through the input validator,
        /// shows progress while the bank details are checked, dismisses the progress, and then
        /// either continues, shows the inline error, or shows an alert.
        /// </summary>
        private async Task ValidateSession(string parameter)
        {
            // The input validator's session check runs first, synchronously, before any progress
            // is shown.
            _singlePaymentDetailsMyMoneyInputValidator.ValidateSession();

            // Progress stays up for the whole awaited bank check and is dismissed once it returns.
            _simplePopupPresenter.ShowProgress(CommonStrings.FirstLoadingMessage);
            // The session is fetched again rather than reused from SetUp, so the check sees the
            // values stored when Continue is tapped.
            var sessionModel = GetSinglePaymentSession();

            // The cast to Product throws InvalidCastException if the stored PensionProduct is of
            // another type. The secure policy number, account number and sort code are read from
            // the session, not from the input view models.
            var result = await _bankAccountValidationBehavior.ValidateBankAccountDetails(
                ((Product)sessionModel.PensionProduct).SecurePolicyNumber,
                sessionModel.AccountNumber, 
                sessionModel.SortCode);
            
            // Progress is dismissed before branching, so the next step, the inline error or the
            // alert appears without the spinner over it.
            await _simplePopupPresenter.DismissProgressAsync();
            
            // Only these three results are handled. Any other value leaves the screen as it is,
            // with the progress already gone.
            switch (result)
            {
                case SinglePaymentBankAccountValidationResult.Valid:
                    // The button's parameter is passed through unchanged to the caller's continue
                    // command.
                    await _continueCommand.ExecuteAsync(parameter);
                    break;
                
                case SinglePaymentBankAccountValidationResult.Invalid:
                    // Shows the inline error and stays on this step. The flag is not cleared here
                    // on later attempts.
                    ShowBankAccountValidationError = true;
                    break;
                
                case SinglePaymentBankAccountValidationResult.Error:
                    // Shows an alert with a single OK action, which only dismisses the alert.
                    // There is no retry, so the user must tap Continue again.
                    _simplePopupPresenter.ShowAlert(new AlertViewModel
                    {
                        Title = SinglePaymentDetailsMyMoneyStrings.BankAccountValidationFailureTitle,
                        Message = SinglePaymentDetailsMyMoneyStrings.BankAccountValidationFailureMessage,
                        NeutralAction = new Tuple<string, IAsyncCommand>(CommonStrings.Ok,
                            new NonMvvmCrossAsyncCommand(() =>
                            {
                                _simplePopupPresenter.DismissAlert();
                                return Task.CompletedTask;
                            }))
                    });
                    break;
            }
        }
    }
}
