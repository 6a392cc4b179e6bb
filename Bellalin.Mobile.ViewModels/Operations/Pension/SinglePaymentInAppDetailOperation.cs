/*
 * Builds the element view models for a single-payment details form and keeps a shared payment
 * session and the Next button's enabled state in step with what the user enters. Initialize must
 * run first: it loads the session from the repository, creates every element, wires pickers and
 * inputs to the handlers and validation functions below, and leaves Next disabled. Each handler or
 * validation function writes its value into that one session instance, saves it with Update, then
 * reports the field's validity to the form validator, whose answer becomes Next's Enabled flag.
 * Optional sections (free-text fund source, occupation and salary questions for larger payments,
 * extra copy for unemployed users) are added by assigning prebuilt elements to their properties
 * and removed by setting those properties to null. Tax relief text is recalculated from the
 * payment amount only when the session is eligible.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Details.ViewModels;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Element properties below notify the containing view model through
    /// RaisePropertyChangedForContainingViewModel whenever they are replaced, and handlers raise
    /// the same notification after mutating an element in place.
    /// </summary>
    public class SinglePaymentInAppDetailOperation : BaseViewModelOperation, ISinglePaymentInAppDetailOperation
    {
        /// <summary>
        /// Image names paired with ImageSource.BellalinIcon: the first for the header image, the
        /// second for the help icon beside each of the three pickers.
        /// </summary>
        private const string ImageTellUsDetails = "icon_tell_us_details";
        private const string ImageIconContextualHelp = "icon_contextual_help_dark";
        /// <summary>
        /// Smallest amount ValidateCurrencyField accepts for both the payment and salary inputs;
        /// 15.99 fails with the currency error message, 16 passes.
        /// </summary>
        private const decimal MinimumValidCurrencyValue = 16m;
        /// <summary>
        /// Payment amount at or above which, with employed or self-employed selected,
        /// PerformAdditionalFraudCheck adds the occupation and salary questions; 5000 triggers
        /// them, 4999.99 does not.
        /// </summary>
        private const decimal AdditionalFraudCheckLimit = 5000m;
        /// <summary>
        /// Upper bound ValidateUnemployedPaymentField applies while the unemployed option is
        /// selected, so an unemployed payment must fall between 16 and 2880 inclusive.
        /// </summary>
        private const decimal UnemployedPaymentLimit = 2880m;
        /// <summary>
        /// Share of the payment recorded as tax relief: a payment of 1000 gives relief of 250 and a
        /// displayed total of 1250.
        /// </summary>
        private const decimal TaxReliefCoefficient = 0.25m;
        /// <summary>
        /// Zero amount used only to fill both placeholders of the tax relief text before any
        /// payment is typed.
        /// </summary>
        private const decimal InitialTaxRelief = 0.0m;
        
        #region Fields
        
        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// Source of the single SinglePaymentSession instance; Initialize reads it once and every
        /// handler calls Update after changing it.
        /// </summary>
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;

        private readonly ISinglePaymentInAppDetailResources _resources;

        /// <summary>
        /// Holds per-field validity and decides whether the whole form is complete; the two Refresh
        /// methods also tell it which optional sections are currently required.
        /// </summary>
        private readonly ISinglePaymentInAppDetailFormValidator _formValidator;
        
        private SinglePaymentInAppDetailOperationModel _operationModel;

        /// <summary>
        /// Session loaded in Initialize; all handlers mutate this same instance, so none of them
        /// may run before Initialize.
        /// </summary>
        private SinglePaymentSession _sessionModel;

        /// <summary>
        /// Extra copy for unemployed users, built once in Initialize and assigned to
        /// UnemploymentCopyViewModel only while the unemployed option is selected.
        /// </summary>
        private ElementLinksViewModel _unemploymentAdditionalCopyElementViewModel;

        /// <summary>
        /// Whether the free-text fund source elements are currently assigned; stops
        /// OnFundSourceInput from re-assigning them and re-notifying the validator on repeated
        /// picks.
        /// </summary>
        private bool _fundSourceOtherElementsPresent;
        
        /// <summary>
        /// Whether the occupation and salary elements are currently assigned; plays the same role
        /// for PerformAdditionalFraudCheck.
        /// </summary>
        private bool _fraudCheckElementsPresent;

        /// <summary>
        /// Built once in Initialize: index 0 is the header and index 1 the text input, an order
        /// OnFundSourceInput relies on when casting.
        /// </summary>
        private IList<ElementViewModel> _fundSourceOtherElements;

        /// <summary>
        /// Built once in Initialize in a fixed order that PerformAdditionalFraudCheck casts by
        /// index: 0 extra copy, 1 occupation header, 2 occupation input, 3 salary header, 4 salary
        /// input.
        /// </summary>
        private IList<ElementViewModel> _additionalFraudCheckCopyElements;
        
        private ElementImageViewModel _headerImageViewModel;

        private ElementTextViewModel _titleTextViewModel;

        private ElementLinksViewModel _descriptionLinkViewModel;

        private ElementLinksViewModel _companyPaymentLinkViewModel;

        private ElementPickerWithTextAndIconViewModel _employmentStatusViewModel;

        private ElementPickerWithTextAndIconViewModel _residentialStatusViewModel;

        private ElementDividerViewModel _dividerViewModel;

        private ElementPickerWithTextAndIconViewModel _fundSourceViewModel;

        private ElementTextViewModel _fundSourceOtherHeaderViewModel;

        private ElementTextInputViewModel _fundSourceOtherInputViewModel;

        private ElementTextViewModel _paymentHeaderViewModel;
        
        private ElementLinksViewModel _unemploymentCopyViewModel;
        
        private ElementTextInputViewModel _paymentInputViewModel;

        private ElementTextViewModel _fraudLimitCopyViewModel;
        
        private ElementTextViewModel _occupationHeaderViewModel;
        
        private ElementTextInputViewModel _occupationInputViewModel;

        private ElementTextViewModel _salaryHeaderViewModel;

        private ElementTextInputViewModel _salaryInputViewModel;

        private ElementContextualInfoViewModel _taxReliefInfoViewModel;

        private ElementActionViewModel _nextActionViewModel;

        private ElementActionViewModel _needHelpActionViewModel;
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// Every element property follows this pattern: the private setter skips notification when
        /// given the same reference, so code that mutates an element in place must raise the change
        /// itself, as OnEmploymentStatusInput and UpdateTaxReliefInformation do.
        /// </summary>
        public ElementImageViewModel HeaderImageViewModel
        {
            get => _headerImageViewModel;
            private set
            {
                // Reference comparison; re-assigning the current instance raises nothing.
                if (value == _headerImageViewModel)
                    return;

                _headerImageViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(HeaderImageViewModel));
            }
        }
        
        public ElementTextViewModel TitleTextViewModel
        {
            get => _titleTextViewModel;
            private set
            {
                if (value == _titleTextViewModel)
                    return;

                _titleTextViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(TitleTextViewModel));
            }
        }
        
        public ElementLinksViewModel DescriptionLinkViewModel
        {
            get => _descriptionLinkViewModel;
            private set
            {
                if (value == _descriptionLinkViewModel)
                    return;

                _descriptionLinkViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(DescriptionLinkViewModel));
            }
        }
        
        public ElementLinksViewModel CompanyPaymentLinkViewModel
        {
            get => _companyPaymentLinkViewModel;
            private set
            {
                if (value == _companyPaymentLinkViewModel)
                    return;

                _companyPaymentLinkViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(CompanyPaymentLinkViewModel));
            }
        }
        
        public ElementPickerWithTextAndIconViewModel EmploymentStatusViewModel
        {
            get => _employmentStatusViewModel;
            private set
            {
                if (value == _employmentStatusViewModel)
                    return;

                _employmentStatusViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(EmploymentStatusViewModel));
            }
        }
        
        public ElementPickerWithTextAndIconViewModel ResidentialStatusViewModel
        {
            get => _residentialStatusViewModel;
            private set
            {
                if (value == _residentialStatusViewModel)
                    return;

                _residentialStatusViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(ResidentialStatusViewModel));
            }
        }
        
        public ElementDividerViewModel DividerViewModel
        {
            get => _dividerViewModel;
            private set
            {
                if (value == _dividerViewModel)
                    return;

                _dividerViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(DividerViewModel));
            }
        }
        
        public ElementPickerWithTextAndIconViewModel FundSourceViewModel
        {
            get => _fundSourceViewModel;
            private set
            {
                if (value == _fundSourceViewModel)
                    return;

                _fundSourceViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(FundSourceViewModel));
            }
        }
        
        /// <summary>
        /// Null until the Other fund source is picked; OnFundSourceInput assigns and clears this
        /// and the next property together.
        /// </summary>
        public ElementTextViewModel FundSourceOtherHeaderViewModel
        {
            get => _fundSourceOtherHeaderViewModel;
            private set
            {
                if (value == _fundSourceOtherHeaderViewModel)
                    return;

                _fundSourceOtherHeaderViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(FundSourceOtherHeaderViewModel));
            }
        }
        
        public ElementTextInputViewModel FundSourceOtherInputViewModel
        {
            get => _fundSourceOtherInputViewModel;
            private set
            {
                if (value == _fundSourceOtherInputViewModel)
                    return;

                _fundSourceOtherInputViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(FundSourceOtherInputViewModel));
            }
        }
        
        public ElementTextViewModel PaymentHeaderViewModel
        {
            get => _paymentHeaderViewModel;
            private set
            {
                if (value == _paymentHeaderViewModel)
                    return;

                _paymentHeaderViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(PaymentHeaderViewModel));
            }
        }
        
        /// <summary>
        /// Null unless the unemployed option is selected; OnEmploymentStatusInput also uses its
        /// nullness to tell whether the unemployed validator is already in place.
        /// </summary>
        public ElementLinksViewModel UnemploymentCopyViewModel
        {
            get => _unemploymentCopyViewModel;
            private set
            {
                if (value == _unemploymentCopyViewModel)
                    return;

                _unemploymentCopyViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(UnemploymentCopyViewModel));
            }
        }
        
        public ElementTextInputViewModel PaymentInputViewModel
        {
            get => _paymentInputViewModel;
            private set
            {
                if (value == _paymentInputViewModel)
                    return;

                _paymentInputViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(PaymentInputViewModel));
            }
        }
        
        /// <summary>
        /// This and the four properties after it stay null until PerformAdditionalFraudCheck
        /// assigns them, and are set back to null when the check no longer applies.
        /// </summary>
        public ElementTextViewModel FraudLimitCopyViewModel
        {
            get => _fraudLimitCopyViewModel;
            private set
            {
                if (value == _fraudLimitCopyViewModel)
                    return;

                _fraudLimitCopyViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(FraudLimitCopyViewModel));
            }
        }
        
        public ElementTextViewModel OccupationHeaderViewModel
        {
            get => _occupationHeaderViewModel;
            private set
            {
                if (value == _occupationHeaderViewModel)
                    return;

                _occupationHeaderViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(OccupationHeaderViewModel));
            }
        }
        
        public ElementTextInputViewModel OccupationInputViewModel
        {
            get => _occupationInputViewModel;
            private set
            {
                if (value == _occupationInputViewModel)
                    return;

                _occupationInputViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(OccupationInputViewModel));
            }
        }
        
        public ElementTextViewModel SalaryHeaderViewModel
        {
            get => _salaryHeaderViewModel;
            private set
            {
                if (value == _salaryHeaderViewModel)
                    return;

                _salaryHeaderViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(SalaryHeaderViewModel));
            }
        }
        
        public ElementTextInputViewModel SalaryInputViewModel
        {
            get => _salaryInputViewModel;
            private set
            {
                if (value == _salaryInputViewModel)
                    return;

                _salaryInputViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(SalaryInputViewModel));
            }
        }
        
        /// <summary>
        /// Created in Initialize only when the session is eligible for tax relief; otherwise it
        /// stays null.
        /// </summary>
        public ElementContextualInfoViewModel TaxReliefInfoViewModel
        {
            get => _taxReliefInfoViewModel;
            private set
            {
                if (value == _taxReliefInfoViewModel)
                    return;

                _taxReliefInfoViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(TaxReliefInfoViewModel));
            }
        }
        
        /// <summary>
        /// Its Enabled flag is overwritten by ValidateForm and the two Refresh methods after every
        /// field change.
        /// </summary>
        public ElementActionViewModel NextActionViewModel
        {
            get => _nextActionViewModel;
            private set
            {
                if (value == _nextActionViewModel)
                    return;

                _nextActionViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(NextActionViewModel));
            }
        }
        
        public ElementActionViewModel NeedHelpActionViewModel
        {
            get => _needHelpActionViewModel;
            private set
            {
                if (value == _needHelpActionViewModel)
                    return;

                _needHelpActionViewModel = value;
                RaisePropertyChangedForContainingViewModel(nameof(NeedHelpActionViewModel));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the dependencies; no session is read and no elements exist until Initialize
        /// is called.
        /// </summary>
        public SinglePaymentInAppDetailOperation(IDeviceInfo deviceInfo, ISynchronousBasicRepository <SinglePaymentSession> sessionRepository, ISinglePaymentInAppDetailResources resources, ISinglePaymentInAppDetailFormValidator formValidator)
        {
            _deviceInfo = deviceInfo;
            _sessionRepository = sessionRepository;
            _resources = resources;
            _formValidator = formValidator;
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Must be called before anything else: it loads the session, builds every element and
        /// links each input to its handler or validation function.
        /// </summary>
        public void Initialize(SinglePaymentInAppDetailOperationModel model)
        {
            _operationModel = model;
            // The session returned here is the instance the rest of the class mutates and writes
            // back.
            _sessionModel = _sessionRepository.Get<SinglePaymentSession>();

            // Tablets get text only, so their three call-command lists fall back to empty lists;
            // other idioms bind a link text to the matching operation-model command for company
            // payments, non-UK residency and unemployed payments.
            var platformSpecificResources = _deviceInfo.DeviceIdiom == DeviceIdiom.Tablet ?
                new IdiomSpecificResourcesModel(_resources.CallUsTablet, _resources.ResidentialStatusErrorMessageTablet, _resources.UnemployedPaymentAdditionalCopyTablet) :
                new IdiomSpecificResourcesModel(_resources.CallUsBody, _resources.ResidentialStatusErrorMessage, _resources.UnemployedPaymentAdditionalCopy,  new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(_resources.CallUsLinkText, _operationModel.CompanyPaymentsCallCommand),
                    },
                    new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(_resources.CallUsLinkText, _operationModel.NonUkStatusCallCommand)
                    },
                    new List<KeyValuePair<string, IAsyncCommand>>
                    {
                        new KeyValuePair<string, IAsyncCommand>(_resources.CallUsLinkText, _operationModel.UnemployedPaymentsCallCommand)
                    });

            // Link text and command embedded in the description text.
            var descriptionInfoCallCommands = new List<KeyValuePair<string, IAsyncCommand>>
            {
                new KeyValuePair<string, IAsyncCommand>(_resources.WhyLinkText, _operationModel.PrePaymentFormWhyCommand)
            };
                
            // OnEmploymentStatusInput and PerformAdditionalFraudCheck compare the picker's
            // selection against these same resource strings, so changing them changes which
            // branches run.
            var employmentStatuses = new List<string>
            {
                _resources.OptionEmployed,
                _resources.OptionSelfEmployed,
                _resources.OptionUnEmployed
            };
            
            // The third option is the one ValidateResidentialStatusField rejects.
            var residentialStatuses = new List<string>
            {
                _resources.OptionPermanentUkResident,
                _resources.OptionCrownServant,
                _resources.OptionNotUkResident
            };
            
            // The last entry, OptionOther, is the one OnFundSourceInput reacts to by adding a
            // free-text input.
            var fundSources = new List<string>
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
            
            // Built now but assigned to UnemploymentCopyViewModel only when unemployed is
            // selected.
            _unemploymentAdditionalCopyElementViewModel = new ElementLinksViewModel(platformSpecificResources.UnemployedPaymentCallCommands, platformSpecificResources.UnemployedPaymentAdditionalCopy, style : ElementTextStyle.Button);

            // The free-text input has an input callback but no validation function; its validity
            // is reported from OnFundSourceOtherInput instead.
            _fundSourceOtherElements = new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.FundSourceOtherHeader, ElementTextStyle.Header, Alignment.Left),
                new ElementTextInputViewModel(null, null, _resources.FundSourceOtherHint, OnFundSourceOtherInput, InputMaskType.NameField, null, false)
            };

            // The two inputs here have no input callback, so only their validation functions store
            // values and report validity; the salary input uses the same currency mask and minimum
            // as the payment.
            _additionalFraudCheckCopyElements = new List<ElementViewModel>
            {
                new ElementTextViewModel(_resources.FraudLimitExceededAdditionalCopy, ElementTextStyle.BodySubtext, Alignment.Left),
                new ElementTextViewModel(_resources.CurrentOccupationHeader, ElementTextStyle.Header, Alignment.Left),
                new ElementTextInputViewModel(null, null, _resources.CurrentOccupationHint, null, InputMaskType.NameField, ValidateOccupationField, false),
                new ElementTextViewModel(_resources.CurrentSalaryHeader, ElementTextStyle.Header, Alignment.Left),
                new ElementTextInputViewModel(null, _resources.CurrencySignPrefixGbp, _resources.CurrencyFieldHint, null, InputMaskType.CurrencyField, ValidateSalaryField, true)
            };

            // Pairs the residential validation function with an error links element built from the
            // idiom-specific copy and call commands.
            var residentialStatusValidationViewModel =
                new System.Tuple<System.Func<string, bool>, ElementLinksViewModel>(ValidateResidentialStatusField, new ElementLinksViewModel(platformSpecificResources.ResidentialStatusCallCommands, platformSpecificResources.ResidentialStatusErrorCopy, style : ElementTextStyle.Additional));
            
            // Created before the input elements because ValidateForm and the Refresh methods
            // dereference it; it starts disabled until the validator reports a complete form.
            NextActionViewModel = new ElementActionViewModel(_operationModel.NextCommand, CallToActionStyleType.Primary,
                                                             text: _resources.Next)
            {
                Enabled = false
            };

            HeaderImageViewModel = new ElementImageViewModel(new ImageData(ImageSource.BellalinIcon, ImageTellUsDetails));
            TitleTextViewModel = new ElementTextViewModel(_resources.Title, ElementTextStyle.TitleH1, Alignment.Center);
            DescriptionLinkViewModel =
                new ElementLinksViewModel(descriptionInfoCallCommands, _resources.Description, alignment : Alignment.Center);
            CompanyPaymentLinkViewModel = new ElementLinksViewModel(platformSpecificResources.CompanyPaymentsCallCommands,
                                                      platformSpecificResources.CompanyPaymentsCopy,
                                                      alignment : Alignment.Center);
            
            // Selecting an employment option runs OnEmploymentStatusInput.
            EmploymentStatusViewModel = new ElementPickerWithTextAndIconViewModel(_resources.EmploymentStatusHeader, new ImageData(ImageSource.BellalinIcon, ImageIconContextualHelp), _operationModel.EmploymentStatusCommand,
                                                                                  new ElementPickerViewModel(_resources.SelectHere,
                                                                                                             employmentStatuses,
                                                                                                             OnEmploymentStatusInput));

            // No input callback; the residential selection is stored and validated only through
            // the validation tuple above.
            ResidentialStatusViewModel = new ElementPickerWithTextAndIconViewModel(_resources.ResidentialStatusHeader, new ImageData(ImageSource.BellalinIcon, ImageIconContextualHelp), _operationModel.ResidentialStatusCommand, 
                                                                                    new ElementPickerViewModel(_resources.SelectHere,
                                                                                                              residentialStatuses, null,
                                                                                                              validationFunction: residentialStatusValidationViewModel));
            
            DividerViewModel = new ElementDividerViewModel(new ElementMargins(ElementMargin.Large,
                                                                              ElementMargin.None,
                                                                              ElementMargin.Large,
                                                                              ElementMargin.None));
            
            // Selecting a fund source runs OnFundSourceInput.
            FundSourceViewModel = new ElementPickerWithTextAndIconViewModel(_resources.FundSourceHeader, new ImageData(ImageSource.BellalinIcon, ImageIconContextualHelp), _operationModel.SourceOfFundsCommand, 
                                                                             new ElementPickerViewModel(_resources.SelectHere,
                                                                                                         fundSources,                                                                                          
                                                                                                         OnFundSourceInput));
            
            PaymentHeaderViewModel = new ElementTextViewModel(_resources.HowMuchAreYouSendingUsHeader, ElementTextStyle.Header, Alignment.Left);

            // Starts with ValidatePaymentField; OnEmploymentStatusInput swaps it for
            // ValidateUnemployedPaymentField while unemployed is selected.
            PaymentInputViewModel = new ElementTextInputViewModel(null, _resources.CurrencySignPrefixGbp, _resources.CurrencyFieldHint,
                                                                   OnPaymentInput, InputMaskType.CurrencyField, ValidatePaymentField, true);

            // When not eligible, TaxReliefInfoViewModel is left unset and no tax relief text is
            // ever built.
            if (_sessionModel.IsEligibleForTaxRelief)
            {
                // Both placeholders get the formatted zero; later the first carries the relief and
                // the second the payment plus relief.
                var taxReliefInfoText = string.Format(_resources.TaxReliefDescriptionFormat, InitialTaxRelief.ToCurrencyString(), InitialTaxRelief.ToCurrencyString());
                // The bold list holds the formatted relief string, mirroring what
                // UpdateTaxReliefInformation sets after each payment change.
                TaxReliefInfoViewModel = new ElementContextualInfoViewModel(taxReliefInfoText, new List<string>() {InitialTaxRelief.ToCurrencyString()}, new System.Tuple<string, IAsyncCommand>(_resources.LearnMore, _operationModel.LearnMoreCommand));
            }
            
            NeedHelpActionViewModel = new ElementActionViewModel(_operationModel.NeedHelpCommand, CallToActionStyleType.Link,
                                                          text: _resources.NeedsHelp);
        }

        /// <summary>
        /// Single formatting point for amounts placed in the tax relief text.
        /// </summary>
        private static string GetFormattedAmount(decimal amount) => amount.ToCurrencyString();
        
        /// <summary>
        /// Shared by the payment, unemployed-payment and salary validators; true only for a
        /// parsable value of at least 16. Unparsable text such as abc returns false with
        /// parsedCurrency 0 and leaves errorMessage untouched; a parsable value below the minimum,
        /// such as 10, returns false, sets the currency error message and still outputs 10.
        /// </summary>
        private bool ValidateCurrencyField(string input, ref string errorMessage, out decimal parsedCurrency)
        {
            var isOperationSuccessful = false;
            parsedCurrency = default(decimal);
            
            if (decimal.TryParse(input, out var currencyInput))
            {
                isOperationSuccessful = currencyInput >= MinimumValidCurrencyValue;
                parsedCurrency = currencyInput;

                if (!isOperationSuccessful)
                {
                    errorMessage = _resources.CurrencyFieldValidationFailedMessage;
                }
            }

            return isOperationSuccessful;
        }

        private bool ValidatePaymentField(string input, ref string errorMessage)
        {
            // The parsed value is discarded; PerformAdditionalFraudCheck reparses the text when
            // storing the amount.
            var result = ValidateCurrencyField(input, ref errorMessage, out var _);

            ValidateForm(SinglePaymentInAppDetailFormFields.PaymentAmount, result); 
                
            return result;
        } 
        
        /// <summary>
        /// Replaces ValidatePaymentField while unemployed is selected. Valid only for 16 to 2880
        /// inclusive: 3000 fails with the unemployed message, 10 fails with the currency message
        /// from ValidateCurrencyField, and unparsable text fails with no message set.
        /// </summary>
        private bool ValidateUnemployedPaymentField(string input, ref string errorMessage)
        {
            var isOperationSuccessful = false;
            
            // The first parse supplies the value for the upper-bound test; ValidateCurrencyField
            // parses again for the minimum.
            if (decimal.TryParse(input, out var currencyInput) && ValidateCurrencyField(input, ref errorMessage, out var _))
            {
                isOperationSuccessful = currencyInput <= UnemployedPaymentLimit;

                if (!isOperationSuccessful)
                {
                    errorMessage = _resources.UnemployedPaymentValidationFailedMessage;
                }
            }

            // Reports under the same PaymentAmount field as the normal validator, so the form
            // validator sees one payment field whichever rule applies.
            ValidateForm(SinglePaymentInAppDetailFormFields.PaymentAmount, isOperationSuccessful);
            
            return isOperationSuccessful;
        }

        /// <summary>
        /// Validation function for the residential picker: any non-empty selection is valid except
        /// the not-UK option, which is invalid and also starts the operation model's
        /// NonUkResidentCommand.
        /// </summary>
        private bool ValidateResidentialStatusField(string selection)
        {
            var isOperationSuccessful = selection.IsNotNullOrEmpty();

            if (selection == _resources.OptionNotUkResident)
            {
                isOperationSuccessful = false;
                // The command's task is not awaited, so this method returns its result before the
                // command finishes.
                _operationModel.NonUkResidentCommand.ExecuteAsync(null).ConfigureAwait(false);
            }

            // The selection is saved whether or not it is valid, the rejected option included.
            _sessionModel.ResidencyStatus = selection;
            _sessionRepository.Update(_sessionModel);
            
            ValidateForm(SinglePaymentInAppDetailFormFields.ResidentialStatus, isOperationSuccessful);

            return isOperationSuccessful;
        }

        /// <summary>
        /// Stores whatever ValidateCurrencyField parsed, even when invalid: 10 is saved as 10 and
        /// unparsable text as 0.
        /// </summary>
        private bool ValidateSalaryField(string input, ref string errorMessage)
        {
            var result = ValidateCurrencyField(input, ref errorMessage, out var salary);            
            _sessionModel.AnnualSalary = salary;
            _sessionRepository.Update(_sessionModel);
            
            ValidateForm(SinglePaymentInAppDetailFormFields.CurrentSalary, result);
            
            return result;
        }

        /// <summary>
        /// Valid only for one or more ASCII letters and spaces: Senior Engineer passes, while
        /// Engineer 2, a hyphenated title or empty text fails.
        /// </summary>
        private bool ValidateOccupationField(string input, ref string errorMessage)
        {
            var isOperationSuccessful = false;
            
            // Only a valid value is written to the session, so an invalid edit leaves the last
            // valid occupation stored.
            if (input != null && Regex.IsMatch(input, "^[a-zA-Z ]+$")) 
            {
                isOperationSuccessful = true;
                _sessionModel.CurrentOccupation = input;
                _sessionRepository.Update(_sessionModel);
            }
            else
            {
                errorMessage = _resources.OccupationValidationFailedMessage;
            }
            
            ValidateForm(SinglePaymentInAppDetailFormFields.Occupation, isOperationSuccessful);
            
            return isOperationSuccessful;
        }
        
        /// <summary>
        /// Handler for the employment picker; it ignores its arguments and reads the picker's
        /// current selection. Any choice counts as valid for the employment field.
        /// </summary>
        private void OnEmploymentStatusInput(string dataContext, string text)
        {
            _sessionModel.EmploymentStatus = EmploymentStatusViewModel.PickerViewModel.CurrentSelection;
            _sessionRepository.Update(_sessionModel);
            ValidateForm(SinglePaymentInAppDetailFormFields.EmploymentStatus, true);
            
            // Switching validators is guarded by UnemploymentCopyViewModel's nullness, so repeated
            // selections on the same side do nothing here.
            if (EmploymentStatusViewModel.PickerViewModel.CurrentSelection == _resources.OptionUnEmployed)
            {
                if (UnemploymentCopyViewModel == null)
                {
                    UnemploymentCopyViewModel = _unemploymentAdditionalCopyElementViewModel;
                    PaymentInputViewModel.ValidationFunc = ValidateUnemployedPaymentField;
                    // The payment input is mutated in place, so its property setter would not
                    // notify; the change is raised explicitly.
                    RaisePropertyChangedForContainingViewModel(nameof(PaymentInputViewModel));
                }
            }
            else
            {
                if (UnemploymentCopyViewModel != null)
                {
                    UnemploymentCopyViewModel = null;
                    PaymentInputViewModel.ValidationFunc = ValidatePaymentField;
                    RaisePropertyChangedForContainingViewModel(nameof(PaymentInputViewModel));
                }
            }
            
            // Rerun because the fraud-check condition depends on employment status as well as the
            // amount; moving from employed to unemployed removes the occupation and salary section
            // with the amount unchanged.
            PerformAdditionalFraudCheck();
        }

        /// <summary>
        /// Handler for the fund source picker; any pick marks the predefined field valid and stores
        /// the selection.
        /// </summary>
        private void OnFundSourceInput(string dataContext, string text)
        {
            ValidateForm(SinglePaymentInAppDetailFormFields.FundsSourcePreDefined, true);      
            _sessionModel.FundSource = FundSourceViewModel.PickerViewModel.CurrentSelection;
            _sessionRepository.Update(_sessionModel);
            
            if (FundSourceViewModel.PickerViewModel.CurrentSelection == _resources.OptionOther)
            {
                if (!_fundSourceOtherElementsPresent)
                {                
                    FundSourceOtherHeaderViewModel = _fundSourceOtherElements[0] as ElementTextViewModel;
                    FundSourceOtherInputViewModel = _fundSourceOtherElements[1] as ElementTextInputViewModel;
                    // Clears the stored fund source so that only text typed into the free-text
                    // input, via OnFundSourceOtherInput, fills it.
                    _sessionModel.FundSource = null;
                    _sessionRepository.Update(_sessionModel);
                    
                    _fundSourceOtherElementsPresent = true;
                    // Tells the validator the free-text field is now required and recomputes Next.
                    RefreshFundSourceValidation(isOtherFundSourceActive: true);
                }
            }
            else
            {
                // Leaving Other removes the free-text elements; the stored fund source already
                // holds the new selection from above.
                if (_fundSourceOtherElementsPresent)
                {
                    FundSourceOtherHeaderViewModel = null;
                    FundSourceOtherInputViewModel = null;
                    _fundSourceOtherElementsPresent = false;
                    RefreshFundSourceValidation(isOtherFundSourceActive: false);
                }
            }
        }

        /// <summary>
        /// Stores the free-text fund source on every change; it counts as valid only when
        /// non-empty.
        /// </summary>
        private void OnFundSourceOtherInput(string dataContext, string text)
        {
            _sessionModel.FundSource = text;
            _sessionRepository.Update(_sessionModel);
            ValidateForm(SinglePaymentInAppDetailFormFields.FundsSourceUserDefined, text.IsNotNullOrEmpty());
        }
        
        /// <summary>
        /// Runs only when the payment text is non-empty, so clearing the field leaves the stored
        /// amount, fraud section and tax relief text as they were.
        /// </summary>
        private void OnPaymentInput(string dataContext, string text)
        {
            if (PaymentInputViewModel.Text.IsNotNullOrEmpty())
            {
                PerformAdditionalFraudCheck();
                UpdateTaxReliefInformation();
            }
        }

        /// <summary>
        /// Also called from OnEmploymentStatusInput. Unparsable or empty text yields 0, which is
        /// stored as the payment amount and never reaches the limit.
        /// </summary>
        private void PerformAdditionalFraudCheck()
        {
            decimal.TryParse(PaymentInputViewModel.Text, out var currencyAmount);            
            _sessionModel.PaymentAmount = currencyAmount;
            _sessionRepository.Update(_sessionModel);

            // The section applies at 5000 or more with employed or self-employed selected: 6000
            // employed adds it, while 6000 with unemployed or nothing selected does not.
            if (currencyAmount >= AdditionalFraudCheckLimit && (EmploymentStatusViewModel.PickerViewModel.CurrentSelection == _resources.OptionEmployed ||
                                                                EmploymentStatusViewModel.PickerViewModel.CurrentSelection == _resources.OptionSelfEmployed))
            {
                if (!_fraudCheckElementsPresent)
                {                
                    // The prebuilt elements are reused each time the section returns.
                    FraudLimitCopyViewModel = _additionalFraudCheckCopyElements[0] as ElementTextViewModel;
                    OccupationHeaderViewModel = _additionalFraudCheckCopyElements[1] as ElementTextViewModel;
                    OccupationInputViewModel = _additionalFraudCheckCopyElements[2] as ElementTextInputViewModel;
                    SalaryHeaderViewModel = _additionalFraudCheckCopyElements[3] as ElementTextViewModel;
                    SalaryInputViewModel = _additionalFraudCheckCopyElements[4] as ElementTextInputViewModel;
                    
                    _fraudCheckElementsPresent = true;
                    RefreshFraudCheckValidation(isFraudCheckActive: true);
                }
            }
            else
            {
                if (_fraudCheckElementsPresent)
                {
                    FraudLimitCopyViewModel = null;
                    OccupationHeaderViewModel = null;
                    OccupationInputViewModel = null;
                    SalaryHeaderViewModel = null;
                    SalaryInputViewModel = null;

                    // Removing the section also clears the occupation and salary stored by their
                    // validators, so answers to questions no longer asked are not kept in the
                    // session.
                    _sessionModel.CurrentOccupation = null;
                    _sessionModel.AnnualSalary = decimal.Zero;
                    _sessionRepository.Update(_sessionModel); 
                    
                    _fraudCheckElementsPresent = false;
                    // Tells the validator the occupation and salary fields are no longer required.
                    RefreshFraudCheckValidation(isFraudCheckActive: false);
                }
            }
        }

        /// <summary>
        /// Recalculates relief from the payment text; with 1000 entered, relief is 250 and the
        /// allowance 1250, and the relief amount is stored in the session.
        /// </summary>
        private void UpdateTaxReliefInformation()
        {
            // The same eligibility check guards creation of TaxReliefInfoViewModel in Initialize.
            if (_sessionModel.IsEligibleForTaxRelief && decimal.TryParse(PaymentInputViewModel.Text, out var inputCurrencyAmount))
            {
                var taxRelief = inputCurrencyAmount * TaxReliefCoefficient;
                var annualAllowance = inputCurrencyAmount + taxRelief;
                
                var taxReliefFormattedCurrency = GetFormattedAmount(taxRelief);
                var annualAllowanceFormatted = GetFormattedAmount(annualAllowance);

                _sessionModel.TaxReliefAmount = taxRelief;
                _sessionRepository.Update(_sessionModel);
                
                var taxReliefInfoText = string.Format(_resources.TaxReliefDescriptionFormat, taxReliefFormattedCurrency, annualAllowanceFormatted);
                TaxReliefInfoViewModel.Text = taxReliefInfoText;
                TaxReliefInfoViewModel.BoldText = new System.Collections.Generic.List<string>() {taxReliefFormattedCurrency};
                // The element is mutated in place, so the change is raised explicitly.
                RaisePropertyChangedForContainingViewModel(nameof(TaxReliefInfoViewModel));
            }
        }

        /// <summary>
        /// Reports one field's validity and replaces Next's Enabled flag with the validator's
        /// overall verdict, then notifies.
        /// </summary>
        private void ValidateForm(SinglePaymentInAppDetailFormFields updatedField, bool isFieldValid)
        {
            NextActionViewModel.Enabled = _formValidator.GetFormValidationStatus(updatedField, isFieldValid);
            RaisePropertyChangedForContainingViewModel(nameof(NextActionViewModel));
        }

        /// <summary>
        /// Changes which fields the validator requires and recomputes the overall status without
        /// reporting any single field.
        /// </summary>
        private void RefreshFundSourceValidation(bool isOtherFundSourceActive)
        {
            _formValidator.IsFundsSourceUserDefinedActive = isOtherFundSourceActive;
            NextActionViewModel.Enabled = _formValidator.GetFormValidationStatus();
            RaisePropertyChangedForContainingViewModel(nameof(NextActionViewModel));
        }
        
        /// <summary>
        /// Same as RefreshFundSourceValidation, for the occupation and salary fields.
        /// </summary>
        private void RefreshFraudCheckValidation(bool isFraudCheckActive)
        {
            _formValidator.IsFraudCheckActive = isFraudCheckActive;
            NextActionViewModel.Enabled = _formValidator.GetFormValidationStatus();
            RaisePropertyChangedForContainingViewModel(nameof(NextActionViewModel));
        }
        #endregion

        #region Internal classes

        /// <summary>
        /// Groups the copy and call-command links that differ between tablets and other idioms.
        /// </summary>
        private sealed class IdiomSpecificResourcesModel
        {
            public string CompanyPaymentsCopy { get; }
            public string ResidentialStatusErrorCopy { get; }
            public string UnemployedPaymentAdditionalCopy { get; }
            public System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>> CompanyPaymentsCallCommands { get; }
            public System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>> ResidentialStatusCallCommands { get; }
            public System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>> UnemployedPaymentCallCommands { get; }

            public IdiomSpecificResourcesModel(string companyPaymentsCopy, string residentialStatusErrorCopy, string unemployedPaymentAdditionalCopy, IList<KeyValuePair<string, IAsyncCommand>> companyPaymentCallCommands = null, 
                IList<KeyValuePair<string, IAsyncCommand>> residentialStatusCallCommands = null, IList<KeyValuePair<string, IAsyncCommand>> unemployedPaymentCallCommands = null)
            {
                CompanyPaymentsCopy = companyPaymentsCopy;
                ResidentialStatusErrorCopy = residentialStatusErrorCopy;
                UnemployedPaymentAdditionalCopy = unemployedPaymentAdditionalCopy;
                // Missing command lists become empty lists, so consumers always receive a list;
                // the tablet path relies on this.
                CompanyPaymentsCallCommands = companyPaymentCallCommands ??
                                              new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>>();
                ResidentialStatusCallCommands = residentialStatusCallCommands ??
                                                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>>();
                UnemployedPaymentCallCommands = unemployedPaymentCallCommands ??
                                                new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, IAsyncCommand>>();
            }
        }
        #endregion
    }
}
