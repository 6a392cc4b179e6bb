/*
 * Keeps the Calsaro single-payment detail form in step with the stored payment session. Each Set
 * method writes one answer into the SinglePaymentSession read from the repository, then refreshes
 * which sections of the view model are shown. Each Validate method checks one field and records
 * the result in the form validator. SetUp must run after construction and before any other call,
 * since nearly every method reads the view model, form validator or criteria it supplies. Every
 * result passes through SetFormValidationStatus, which also recomputes from the whole form's
 * status whether Continue is enabled.
 */
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.SelectionCards;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentInAppDetailCalsaroInputValidator : ISinglePaymentInAppDetailCalsaroInputValidator
    {
        /// <summary>
        /// These three stay null until SetUp and are supplied per form rather than through the
        /// constructor.
        /// </summary>
        ISinglePaymentInAppDetailCalsaroChildViewModel _viewModel;
        ISinglePaymentInAppDetailCalsaroFormValidator _formValidator;
        ValidationCriteria _validationCriteria;

        readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        readonly ISinglePaymentInAppDetailResources _resources;
        readonly IDeviceInfo _deviceInfo;
        
        public SinglePaymentInAppDetailCalsaroInputValidator(
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentInAppDetailResources resources,
            IDeviceInfo deviceInfo)
        {
            _sessionRepository = sessionRepository;
            _resources = resources;
            _deviceInfo = deviceInfo;
        }

        public void SetUp(
            ISinglePaymentInAppDetailCalsaroChildViewModel viewModel,
            ISinglePaymentInAppDetailCalsaroFormValidator formValidator,
            ValidationCriteria validationCriteria)
        {
            _viewModel = viewModel;
            _formValidator = formValidator;
            _validationCriteria = validationCriteria;
        }

        /// <summary>
        /// The not-UK-resident option hides both the payment description and the more-about-you
        /// section outright. Any other answer recomputes both from the current employment status
        /// and payment text.
        /// </summary>
        public void SetResidencyStatus(string residencyStatus)
        {
            var session = GetSinglePaymentSession();
            session.ResidencyStatus = residencyStatus;
            _sessionRepository.Update(session);

            if (residencyStatus == _resources.OptionNotUkResident)
            {
                _viewModel.ShowPaymentDescription = false;
                _viewModel.ShowMoreAboutYou = false;
            }
            else
            {
                RefreshShowPaymentDescription();
                RefreshShowMoreAboutYou();
            }
        }

        public void SetEmploymentStatus(string employmentStatus)
        {
            var session = GetSinglePaymentSession();
            session.EmploymentStatus = employmentStatus;
            _sessionRepository.Update(session);

            // Whitespace-only counts as no answer here. A non-empty payment is then revalidated,
            // because ValidatePayment applies the unemployed cap only when the employment picker
            // reads unemployed.
            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.EmploymentStatus, employmentStatus.IsNotNullOrWhitespace());

            if (_viewModel.PaymentInputViewModel.Text.IsNotNullOrEmpty())
            {
                _viewModel.PaymentInputViewModel.ForceValidationUpdate?.Invoke();
            }

            RefreshShowPaymentDescription();
        }

        public void SetPayment(string payment)
        {
            // Unparsable text is stored as 0, because TryParse sets its output to zero on failure.
            // UpdateTaxReliefInformation re-reads the input field's text rather than this
            // argument.
            decimal.TryParse(payment, out var parsedPayment);

            var session = GetSinglePaymentSession();
            session.PaymentAmount = parsedPayment;
            _sessionRepository.Update(session);

            RefreshShowMoreAboutYou();
            UpdateTaxReliefInformation();
        }

        public void SetSourceOfFunds(string sourceOfFunds)
        {
            var session = GetSinglePaymentSession();
            session.FundSource = sourceOfFunds;
            _sessionRepository.Update(session);

            RefreshShowOtherSourceOfFundsInput();
        }

        /// <summary>
        /// Writes into the same FundSource as SetSourceOfFunds, so whichever of the two ran last
        /// holds the stored value.
        /// </summary>
        public void SetOtherSourceOfFunds(string otherSourceOfFunds)
        {
            var session = GetSinglePaymentSession();
            session.FundSource = otherSourceOfFunds;
            _sessionRepository.Update(session);
        }

        public void SetPaymentMethod(string paymentMethod)
        {
            SetFormValidationStatus(
                SinglePaymentInAppDetailCalsaroFormFields.PaymentMethod,
                paymentMethod.IsNotNullOrEmpty());

            // Only the exact debit-card resource label maps to DebitCard; any other text,
            // including null, is stored as Unknown.
            var session = GetSinglePaymentSession();
            session.PaymentMethod = paymentMethod == _resources.PaymentMethodDebitCard
                ? PaymentMethod.DebitCard
                : PaymentMethod.Unknown;
            _sessionRepository.Update(session);
        }

        public void SetOccupation(string occupation)
        {
            var session = GetSinglePaymentSession();
            session.CurrentOccupation = occupation;
            _sessionRepository.Update(session);
        }

        public void SetSalary(string salary)
        {
            // As with the payment, text that fails to parse leaves AnnualSalary at 0.
            decimal.TryParse(salary, out var parsedSalary);

            var session = GetSinglePaymentSession();
            session.AnnualSalary = parsedSalary;
            _sessionRepository.Update(session);
        }

        public void SetBankAccountType()
        {
            // Uses the first selected card. With none selected, the session and the account-type
            // validation are left untouched.
            var selectedCardViewModel = _viewModel.AccountTypeRadioGroupViewModel.Items.FirstOrDefault(a => a.IsSelected);

            if (selectedCardViewModel == null)
            {
                return;
            }

            var session = GetSinglePaymentSession();
            session.AccountType = selectedCardViewModel.Label;
            _sessionRepository.Update(session);

            DisplayAccountRestrictedElements(selectedCardViewModel);
        }

        /// <summary>
        /// Reads the picker's current selection rather than the argument. An empty selection asks
        /// the user to choose. The not-UK-resident option gives an error: phones get the wording
        /// without the enquiries number, and other idioms get the number formatted in. Anything
        /// else clears the error and is valid.
        /// </summary>
        public bool ValidateResidentialStatus(string arg)
        {
            var selection = _viewModel.ResidentialStatusElementPickerViewModel.PickerViewModel.CurrentSelection;
            var isValid = false;

            if (string.IsNullOrEmpty(selection))
            {
                _viewModel.ResidentialStatusErrorViewModel.Text = _resources.SelectHere;
            }
            else if (selection == _resources.OptionNotUkResident)
            {
                var errorMessage = _deviceInfo.DeviceIdiom == DeviceIdiom.Phone
                    ? _resources.NewResidentialStatusErrorWithoutNumber
                    : string.Format(_resources.NewResidentialStatusErrorWithNumberFormat, PhoneNumberStrings.CalsaroSinglePaymentGeneralEnquiries);

                _viewModel.ResidentialStatusErrorViewModel.Text = errorMessage;
            }
            else
            {
                _viewModel.ResidentialStatusErrorViewModel.Text = null;
                isValid = true;
            }

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.ResidentialStatus, isValid);

            return isValid;
        }

        public bool ValidateEmploymentStatus(string arg)
        {
            var selection = _viewModel.EmploymentStatusElementPickerViewModel.PickerViewModel.CurrentSelection;
            var isValid = selection.IsNotNullOrEmpty();

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.EmploymentStatus, isValid);
            return isValid;
        }

        /// <summary>
        /// Text that fails to parse is invalid and leaves errorMessage as passed in. Otherwise the
        /// minimum check runs first and the unemployed cap can override it. For instance, with a
        /// minimum of 50 and an unemployed cap of 1000, an unemployed user typing 1200 passes the
        /// minimum but ends invalid with the less-than-or-equal message.
        /// </summary>
        public bool ValidatePayment(string input, ref string errorMessage)
        {
            var isValid = false;

            if (decimal.TryParse(input, out var parsedPaymentAmount))
            {
                var employmentStatus = GetEmploymentStatus();
                isValid = ValidateForMinimumPaymentAmount(input, ref errorMessage);

                if (employmentStatus == EmploymentStatus.Unemployed &&
                    parsedPaymentAmount > _validationCriteria.UnemployedMaximumPaymentAmount)
                {
                    isValid = false;
                    errorMessage = string.Format(
                        SinglePaymentDetailsMyMoneyStrings.ErrorLessThanEqualToPaymentFormat,
                        SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(_validationCriteria.UnemployedMaximumPaymentAmount));
                }
            }

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.PaymentAmount, isValid);

            return isValid;
        }

        bool ValidateForMinimumPaymentAmount(string input, ref string errorMessage)
        {
            var isValid = false;

            if (decimal.TryParse(input, out var parsedPayment))
            {
                // The check is inclusive, so an amount equal to MinimumPaymentAmount passes.
                isValid = parsedPayment >= _validationCriteria.MinimumPaymentAmount;

                if (!isValid)
                {
                    errorMessage = string.Format(
                        SinglePaymentDetailsMyMoneyStrings.ErrorMoreThanEqualToPaymentFormat,
                        SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(_validationCriteria.MinimumPaymentAmount));
                }
            }

            return isValid;
        }

        public bool ValidateSourceOfFunds(string arg)
        {
            var selection = _viewModel.SourceOfFundsElementPickerViewModel.PickerViewModel.CurrentSelection;
            var isValid = selection.IsNotNullOrEmpty();

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.FundSource, isValid);
            return isValid;
        }

        /// <summary>
        /// Whitespace-only text counts as blank, so the field fails with the blank-field message.
        /// </summary>
        public bool ValidateOtherSourceOfFunds(string input, ref string errorMessage)
        {
            var isValid = input.IsNotNullOrWhitespace();
            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.OtherFundSource, isValid);

            if (!isValid)
            {
                errorMessage = SinglePaymentDetailsMyMoneyStrings.ErrorBlankFieldMessage;
            }

            return isValid;
        }

        /// <summary>
        /// Text that parses is valid only when above zero, so "0" and "-5" fail and "25000" passes.
        /// Text that does not parse fails. Any failure sets the blank-field message.
        /// </summary>
        public bool ValidateSalary(string input, ref string errorMessage)
        {
            var isValid = _viewModel.ShowMoreAboutYou && input.IsNotNullOrEmpty() && decimal.TryParse(input, out _);

            if (decimal.TryParse(input, out var parsedSalary))
            {
                isValid = parsedSalary > 0;
            }

            if (!isValid)
            {
                errorMessage = _resources.ErrorBlankFieldMessage;
            }

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.CurrentSalary, isValid);

            return isValid;
        }

        public bool ValidateOccupation(string input, ref string errormessage)
        {
            // Occupation is required only while the more-about-you section is shown; while it is
            // hidden the field is always valid.
            var isValid = true;

            if (_viewModel.ShowMoreAboutYou)
            {
                isValid = input.IsNotNullOrWhitespace();
            }

            SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.Occupation, isValid);

            if (!isValid)
            {
                errormessage = _resources.ErrorBlankFieldMessage;
            }

            return isValid;
        }

        void DisplayAccountRestrictedElements(ElementRadioButtonSelectionCardViewModel selectedCardViewModel)
        {
            // A business account attaches the error view to the radio group and records the
            // account-type field as invalid; any other type removes the error view and records it
            // as valid.
            if (IsBusinessAccount(selectedCardViewModel.Label))
            {
                _viewModel.AccountTypeRadioGroupViewModel.ErrorMessageLinksViewModel = _viewModel.AccountTypeErrorViewModel;
                SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.AccountType, false);
            }
            else
            {
                _viewModel.AccountTypeRadioGroupViewModel.ErrorMessageLinksViewModel = null;
                SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.AccountType, true);
            }
        }

        bool IsBusinessAccount(string accountType) =>
           SinglePaymentDetailsMyMoneyUtils.GetSelectedBankAccountType(accountType) == BankAccountType.Business;

        void UpdateTaxReliefInformation()
        {
            // This step is skipped entirely when the field text does not parse, leaving the
            // previous session amount and message in place. Example: a payment of 100 with a
            // TaxReliefPercentage of 0.25 stores 25 as relief and shows a total of 125.
            if (decimal.TryParse(_viewModel.PaymentInputViewModel.Text, out var paymentAmount))
            {
                var session = GetSinglePaymentSession();
                var taxReliefAmount =
                    paymentAmount * _validationCriteria.TaxReliefPercentage;
                var totalPaymentAmount = paymentAmount + taxReliefAmount;

                var formattedTaxRelief = SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(taxReliefAmount);
                var formattedTotalAmount = SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(totalPaymentAmount);

                session.TaxReliefAmount = taxReliefAmount;
                _sessionRepository.Update(session);

                var taxReliefInformation = string.Format(
                    SinglePaymentDetailsMyMoneyStrings.TaxReliefInformationFormat,
                    formattedTaxRelief,
                    formattedTotalAmount);

                _viewModel.SetTaxReliefInfo(taxReliefInformation);
            }
        }

        void RefreshShowMoreAboutYou()
        {
            // Unparsable text counts as 0 here. Unemployed users never see the section. For
            // everyone else it appears once the amount reaches EmployedMaximumPaymentAmount,
            // inclusive.
            decimal.TryParse(_viewModel.PaymentInputViewModel.Text, out var paymentAmount);
            var employmentStatus = GetEmploymentStatus();

            if (employmentStatus == EmploymentStatus.Unemployed)
            {
                _viewModel.ShowMoreAboutYou = false;
            }
            else
            {
                var meetsMinimumPaymentAmount = paymentAmount >= _validationCriteria.EmployedMaximumPaymentAmount;
                _viewModel.ShowMoreAboutYou = meetsMinimumPaymentAmount;
            }

            // Showing the section revalidates the occupation and salary already typed and discards
            // their messages. Hiding it marks both fields valid so they cannot hold the form back.
            if (_viewModel.ShowMoreAboutYou)
            {
                var errorMessage = string.Empty;
                ValidateOccupation(_viewModel.OccupationInputViewModel.Text, ref errorMessage);
                ValidateSalary(_viewModel.SalaryInputViewModel.Text, ref errorMessage);
            }
            else
            {
                SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.Occupation, true);
                SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.CurrentSalary, true);
            }
        }

        void RefreshShowPaymentDescription()
        {
            // The description is shown only for unemployed users. The payment input's validator is
            // reassigned to ValidatePayment on every refresh.
            _viewModel.ShowPaymentDescription = GetEmploymentStatus() == EmploymentStatus.Unemployed;
            _viewModel.PaymentInputViewModel.ValidationFunc = ValidatePayment;
        }

        void RefreshShowOtherSourceOfFundsInput()
        {
            // A null picker model gives a null selection here. A shown free-text input is
            // revalidated at once; a hidden one is marked valid.
            _viewModel.ShowOtherSourceOfFundsInput = _viewModel.SourceOfFundsElementPickerViewModel.PickerViewModel?.CurrentSelection == _resources.OptionOther;

            if (_viewModel.ShowOtherSourceOfFundsInput)
            {
                var errorMessage = string.Empty;
                ValidateOtherSourceOfFunds(_viewModel.OtherSourceOfFundsInputViewModel.Text, ref errorMessage);
            }
            else
            {
                SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields.OtherFundSource, true);
            }
        }

        SinglePaymentSession GetSinglePaymentSession() => _sessionRepository.Get<SinglePaymentSession>();
        /// <summary>
        /// Maps the employment picker's displayed text to EmploymentStatus, so every
        /// employment-based decision follows the picker rather than the value stored in the
        /// session.
        /// </summary>
        EmploymentStatus GetEmploymentStatus() => SinglePaymentDetailsMyMoneyUtils.GetSelectedEmploymentStatus(
            _viewModel.EmploymentStatusElementPickerViewModel.PickerViewModel.CurrentSelection);

        /// <summary>
        /// Records one field, then recomputes Continue from the validator's whole-form status, so
        /// any single field change can enable or disable the button.
        /// </summary>
        void SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields field, bool isValid)
        {
            _formValidator.SetFormValidationStatus(field, isValid);
            _viewModel.ContinueViewModel.Enabled = _formValidator.GetFormValidationStatus();
        }
    }
}
