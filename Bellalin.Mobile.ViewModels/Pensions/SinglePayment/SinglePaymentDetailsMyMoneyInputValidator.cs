/*
 * Handles each input on the single-payment "my money" form: Set methods store the value in the
 * SinglePaymentSession from the repository, and Validate methods judge input and report the result
 * to the form validator. SetUp must run before anything else, because most methods use the view
 * model, the form validator or the four validation delegates it stores. Each Set method reads the
 * session fresh, changes one or more properties and writes it back with Update. Each Validate
 * method that records a result goes through a private helper that stores the field's validity and
 * then enables or disables the Continue control. Several Set methods then recompute visibility
 * flags on the view model from the current picker selections.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentDetailsMyMoneyInputValidator : ISinglePaymentDetailsMyMoneyInputValidator
    {
        /// <summary>
        /// Inclusive length bounds for an entered building society number.
        /// </summary>
        private const int BuildingSocietyNumberMin = 1;
        private const int BuildingSocietyNumberMax = 18;
        /// <summary>
        /// Required length of an account number; a sort code must also have this many characters
        /// once hyphens are removed.
        /// </summary>
        private const int AccountNumberLength = 8;
        private const int SortCodeLength = 6;

        private ISinglePaymentDetailsMyMoneyChildViewModel _viewModel;
        private ISinglePaymentDetailsMyMoneyFormValidator _formValidator;
        /// <summary>
        /// The two payment delegates are swapped onto the payment input by
        /// RefreshShowPaymentDescription, depending on the selected employment status.
        /// </summary>
        private ValidationFunc _validateUnemployedPaymentField;
        private ValidationFunc _validatePaymentField;
        /// <summary>
        /// Invoked by RefreshShowMoreAboutYou to revalidate occupation and salary when that section
        /// becomes visible.
        /// </summary>
        private ValidationFunc _validateOccupation;
        private ValidationFunc _validateSalary;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;

        public SinglePaymentDetailsMyMoneyInputValidator(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository)
        {
            _sessionRepository = sessionRepository;
        }

        public void SetUp(ISinglePaymentDetailsMyMoneyChildViewModel viewModel, ISinglePaymentDetailsMyMoneyFormValidator formValidator, ValidationFunc validateUnemployedPaymentField, ValidationFunc validatePaymentField, ValidationFunc validateOccupation, ValidationFunc validateSalary)
        {
            this._viewModel = viewModel;
            this._formValidator = formValidator;
            this._validateUnemployedPaymentField = validateUnemployedPaymentField;
            this._validatePaymentField = validatePaymentField;
            this._validateOccupation = validateOccupation;
            this._validateSalary = validateSalary;
        }

        public void SetResidencyStatus(string residencyStatus)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.ResidencyStatus = residencyStatus;
            _sessionRepository.Update(session);

            // A non-UK resident hides every restricted part of the form. Any other value shows the
            // residential elements and recomputes the other four flags from the current picker
            // selections.
            if (residencyStatus == SinglePaymentDetailsMyMoneyStrings.QuestionResidentialNonUKResident)
            {
                _viewModel.ShowRestrictedResidentialElements = false;
                _viewModel.ShowOtherSourceOfFundsInput = false;
                _viewModel.ShowPaymentDescription = false;
                _viewModel.ShowAccountRestrictedElements = false;
                _viewModel.ShowMoreAboutYouSection = false;
            }
            else
            {
                _viewModel.ShowRestrictedResidentialElements = true;
                RefreshShowOtherSourceOfFundsInput(_viewModel);
                RefreshShowPaymentDescription(_viewModel);
                RefreshShowAccountRestrictedElements(_viewModel);
                RefreshShowMoreAboutYou(_viewModel);
            }
        }

        public void SetEmploymentStatus(string employmentStatus)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.EmploymentStatus = employmentStatus;
            _sessionRepository.Update(session);

            // This writes to the form validator directly, so unlike the private helper it does not
            // recompute the Continue control's enabled state.
            _formValidator.SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.EmploymentStatus, !string.IsNullOrWhiteSpace(employmentStatus));

            // Payment rules depend on employment status, so existing payment text is revalidated;
            // ForceValidationUpdate may be unset, hence the null-conditional call.
            if (_viewModel.PaymentInputViewModel.Text.IsNotNullOrEmpty())
            {
                _viewModel.PaymentInputViewModel.ForceValidationUpdate?.Invoke();
            }

            RefreshShowPaymentDescription(_viewModel);
        }

        public void SetOccupation(string occupation)
        {
            SinglePaymentSession session = GetSinglePaymentSession();

            session.CurrentOccupation = occupation;

            _sessionRepository.Update(session);
        }

        public void SetSourceOfFunds(string sourceOfFunds)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.FundSource = sourceOfFunds;
            _sessionRepository.Update(session);

            // Choosing a listed source stops the free-text field from counting toward form
            // validity.
            _formValidator.IsFundsSourceUserDefinedActive = false;

            RefreshShowOtherSourceOfFundsInput(_viewModel);
        }

        public void SetOtherSourceOfFunds(string otherSourceOfFunds)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            // Overwrites the same FundSource property the picker writes, so the session keeps
            // whichever was set last.
            session.FundSource = otherSourceOfFunds;
            _sessionRepository.Update(session);

            _formValidator.IsFundsSourceUserDefinedActive = true;
        }

        public void SetPayment(string payment)
        {
            // A failed parse leaves paymentValue at 0, and that 0 is stored.
            decimal.TryParse(payment, out decimal paymentValue);

            SinglePaymentSession session = GetSinglePaymentSession();
            session.PaymentAmount = paymentValue;
            _sessionRepository.Update(session);

            // Both refreshes read the payment input's text rather than the payment argument.
            RefreshShowMoreAboutYou(_viewModel);
            UpdateTaxReliefInformation(_viewModel);
        }

        public void SetSalary(string salary)
        {            
            //We dont get a decimal value from the keyboard, we only get a string value so we need to parse it
            if (decimal.TryParse(salary, out decimal salaryValue))
            {
                SinglePaymentSession session = GetSinglePaymentSession();
                session.AnnualSalary = salaryValue;
                _sessionRepository.Update(session);
            }
        }

        public void SetBankAccountType(string bankAccountType)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.AccountType = bankAccountType;
            _sessionRepository.Update(session);

            // The flag comes from the account type picker's selection, not from the argument.
            var accountType = GetBankAccountType();
            _viewModel.ShowAccountTypeError = accountType == BankAccountType.Business;           
            RefreshShowAccountRestrictedElements(_viewModel);
        }

        public void SetAccountHolderName(string accountHolderName)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.AccountHolderName = accountHolderName;
            _sessionRepository.Update(session);            
        }

        public void SetAccountNumber(string accountNumber)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.AccountNumber = accountNumber;
            _sessionRepository.Update(session);
        }

        public void SetSortCode(string sortCode)
        {
            SinglePaymentSession session = GetSinglePaymentSession();           
            // Hyphens are stripped before storing, so "12-34-56" is stored as "123456"; sortCode
            // must be non-null because Replace is called on it.
            session.SortCode = sortCode.Replace("-","");
            _sessionRepository.Update(session);
        }

        public void SetBuildingSocietyNumber(string buildingSocietyNumber)
        {
            SinglePaymentSession session = GetSinglePaymentSession();
            session.BuildingSocietyNumber = buildingSocietyNumber;
            _sessionRepository.Update(session);
        }

        public void ValidateSession()
        {
            // When the extra section is hidden, occupation and salary from an earlier entry are
            // cleared so they are not kept in the session.
            if (!_viewModel.ShowMoreAboutYouSection)
            {
                SinglePaymentSession sessionReset = GetSinglePaymentSession();
                sessionReset.CurrentOccupation = null;
                sessionReset.AnnualSalary = 0;
                _sessionRepository.Update(sessionReset);
            }

            _viewModel.ShowBankAccountValidationError = false;
        }

        /// <summary>
        /// On success errormessage is left as passed in; only a failure writes to it.
        /// </summary>
        public bool ValidateOtherSourceOfFunds(string input, ref string errormessage)
        {
            bool isInputValid = input.IsNotNullOrWhitespace();

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.FundsSourceUserDefined, isInputValid);

            if(!isInputValid)
            {
                errormessage = SinglePaymentDetailsMyMoneyStrings.ErrorBlankFieldMessage;
            }

            return isInputValid;
        }

        public bool ValidateOccupation(string input, ref string errormessage)
        {
            bool isInputValid = true;
            // Occupation is required only while the extra section is shown; otherwise any input
            // counts as valid.
            if (_viewModel.ShowMoreAboutYouSection)
            {
                isInputValid = input.IsNotNullOrWhitespace();
            }

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.Occupation, isInputValid);

            if (!isInputValid)
            {
                errormessage = SinglePaymentDetailsMyMoneyStrings.ErrorBlankFieldMessage;
            }

            return isInputValid;
        }

        /// <summary>
        /// Input must parse, meet the minimum payment, and for an unemployed user not exceed
        /// UnemployedMaximumPaymentAmount. With a maximum of 500, "600" fails with the maximum in
        /// the message, and "500" passes.
        /// </summary>
        public bool ValidateUnemployedPaymentField(string input, ref string errorMessage)
        {
            bool isInputValid = false;
            if (decimal.TryParse(input, out decimal value))
            {
                // A failure here leaves the minimum-amount message from the helper in
                // errorMessage.
                if (ValidateForMinimumPaymentAmount(input, ref errorMessage))
                {
                    SinglePaymentSession session = GetSinglePaymentSession();
                    EmploymentStatus employmentStatus = GetEmploymentStatus();
                    if (employmentStatus == EmploymentStatus.Unemployed)
                    {
                        isInputValid = value <= session.ValidationCriteria.UnemployedMaximumPaymentAmount;                        
                    }
                    else
                    {
                        isInputValid = true;
                    }

                    if (!isInputValid)
                    {
                        errorMessage = string.Format(
                            SinglePaymentDetailsMyMoneyStrings.ErrorLessThanEqualToPaymentFormat,
                            SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(session.ValidationCriteria.UnemployedMaximumPaymentAmount));
                    }
                }
            }

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.PaymentAmount, isInputValid);

            return isInputValid;
        }

        public bool ValidateSalaryField(string input, ref string errorMessage)
        {
            // Input that does not parse counts as valid only while the extra section is hidden.
            // Input that parses is checked against MinimumSalaryAmount whether or not the section
            // is shown. For example, "abc" passes while hidden and fails while shown, and with a
            // minimum of 10000, "10000" passes.
            bool isInputValid = !_viewModel.ShowMoreAboutYouSection;
            if (decimal.TryParse(input, out var value))
            {
                SinglePaymentSession session = GetSinglePaymentSession();

                isInputValid = value >= session.ValidationCriteria.MinimumSalaryAmount;

                if (!isInputValid)
                {
                    errorMessage = String.Format(
                        SinglePaymentDetailsMyMoneyStrings.ErrorMoreThanPaymentFormat,
                        SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(session.ValidationCriteria.MinimumSalaryAmount));
                }
            }

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.CurrentSalary, isInputValid);

            return isInputValid;
        }

        /// <summary>
        /// Same checks as ValidateUnemployedPaymentField, but for an unemployed user the
        /// maximum-payment message is written whatever the outcome of the comparison.
        /// </summary>
        public bool ValidatePaymentField(string input, ref string errorMessage)
        {
            bool isInputValid = false;
            if (decimal.TryParse(input, out decimal value))
            {
                isInputValid = ValidateForMinimumPaymentAmount(input, ref errorMessage);
                if (isInputValid)
                {
                    EmploymentStatus selectedEmploymentStatus = GetEmploymentStatus();
                    if (selectedEmploymentStatus == EmploymentStatus.Unemployed)
                    {
                        SinglePaymentSession session = GetSinglePaymentSession();

                        isInputValid = value <= session.ValidationCriteria.UnemployedMaximumPaymentAmount;
                        errorMessage = String.Format(
                            SinglePaymentDetailsMyMoneyStrings.ErrorLessThanEqualToPaymentFormat,
                            SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(session.ValidationCriteria.UnemployedMaximumPaymentAmount));
                    }
                }
            }

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.PaymentAmount, isInputValid);

            return isInputValid;
        }

        /// <summary>
        /// The argument is ignored; only a Business selection in the account type picker fails.
        /// </summary>
        public bool ValidateAccountType(string accountType)
        {
            BankAccountType selectedAccountType = GetBankAccountType();
            return selectedAccountType != BankAccountType.Business;
        }

        public bool ValidateAccountNumber(string input, ref string errormessage)
        {
            // Only the length is checked, so any eight characters pass.
            bool isInputValid = input.IsNotNullOrEmpty() && input.Length == AccountNumberLength;

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.BankAccountNumber, isInputValid);

            if (!isInputValid)
            {
                errormessage = SinglePaymentDetailsMyMoneyStrings.ErrorInvalidAccountNumberMessage;
            }

            return isInputValid;
        }

        public bool ValidateSortCode(string input, ref string errormessage)
        {
            // Hyphens are removed before counting, so "12-34-56" and "123456" pass but "12-345"
            // fails.
            bool isInputValid = input.IsNotNullOrEmpty() && input.Replace("-","").Length == SortCodeLength;

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.BankSortCode, isInputValid);

            if (!isInputValid)
            {
                errormessage = SinglePaymentDetailsMyMoneyStrings.ErrorInvalidSortCodeMessage;
            }

            return isInputValid;
        }

        public bool ValidateAccountHolderName(string input, ref string errormessage)
        {
            var session = GetSinglePaymentSession();
            // Both bounds come from the session's validation criteria and are inclusive, and the
            // error message shows both.
            bool isInputValid = input.IsNotNullOrEmpty() &&
                input.Length >= session.ValidationCriteria.AccountNameMinimumCharacters &&
                input.Length <= session.ValidationCriteria.AccountNameMaximumCharacters;

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.BankAccountHolderName, isInputValid);

            if (!isInputValid)
            {
                errormessage = string.Format(SinglePaymentDetailsMyMoneyStrings.ErrorInvalidAccountHolderNameMessageFormat,
                    session.ValidationCriteria.AccountNameMinimumCharacters,
                    session.ValidationCriteria.AccountNameMaximumCharacters);
            }

            return isInputValid;
        }

        public bool ValidateBuildingSocietyNumber(string input, ref string errormessage)
        {
            // The field is optional: empty or null input passes, and otherwise the length must be
            // 1 to 18.
            bool isInputValid = input.IsNullOrEmpty() || (input.Length >= BuildingSocietyNumberMin && input.Length <= BuildingSocietyNumberMax);

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.BankBuildingSocietyNumber, isInputValid);

            if (!isInputValid)
            {
                errormessage = SinglePaymentDetailsMyMoneyStrings.ErrorInvalidBuildingSocietyNumberMessage;
            }

            return isInputValid;
        }

        /// <summary>
        /// The argument is ignored; the picker's current selection decides. The error text is set
        /// for an empty or non-UK choice and cleared otherwise.
        /// </summary>
        public bool ValidateResidentialStatus(string arg)
        {
            string residentialStatusValue = _viewModel.ResidentialStatusElementPickerViewModel.PickerViewModel.CurrentSelection;
            bool isInputValid;

            if (string.IsNullOrEmpty(residentialStatusValue))
            {
                _viewModel.ResidentialStatusErrorViewModel.Text = SinglePaymentDetailsMyMoneyStrings.QuestionPleaseSelectAnOption;
                isInputValid = false;
            }
            else if (residentialStatusValue == SinglePaymentDetailsMyMoneyStrings.QuestionResidentialNonUKResident)
            {
                _viewModel.ResidentialStatusErrorViewModel.Text =
                    SinglePaymentDetailsMyMoneyStrings.QuestionResidentalError;
                isInputValid = false;
            }
            else
            {
                _viewModel.ResidentialStatusErrorViewModel.Text = null;
                isInputValid = true;
            }

            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.ResidentialStatus, isInputValid);

            return isInputValid;
        }

        public bool ValidateEmploymentStatus(string arg)
        {
            var isInputValid = !string.IsNullOrWhiteSpace(_viewModel.EmploymentStatusElementPickerViewModel.PickerViewModel.CurrentSelection);
            SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields.EmploymentStatus, isInputValid);
            return isInputValid;
        }

        private void RefreshShowOtherSourceOfFundsInput(ISinglePaymentDetailsMyMoneyChildViewModel viewModel)
            => viewModel.ShowOtherSourceOfFundsInput = viewModel.SourceOfFundsStatusElementPickerViewModel.PickerViewModel?.CurrentSelection == SinglePaymentDetailsMyMoneyStrings.QuestionSourceOfFundOther;

        private void RefreshShowPaymentDescription(ISinglePaymentDetailsMyMoneyChildViewModel viewModel)
        {
            EmploymentStatus selectedEmploymentStatus = GetEmploymentStatus();
            // Swaps the payment input's validator so later validation applies the unemployed
            // maximum only when the user is unemployed.
            if (selectedEmploymentStatus == EmploymentStatus.Unemployed)
            {
                viewModel.ShowPaymentDescription = true;
                viewModel.PaymentInputViewModel.ValidationFunc = _validateUnemployedPaymentField;
            }
            else
            {
                viewModel.ShowPaymentDescription = false;
                viewModel.PaymentInputViewModel.ValidationFunc = _validatePaymentField;
            }
        }

        /// <summary>
        /// Takes an explicit view model; the overload below uses the stored one. Both record the
        /// field and then recompute Continue from the whole form.
        /// </summary>
        private void SetFormValidationStatus(ISinglePaymentDetailsMyMoneyChildViewModel viewModel, SinglePaymentDetailMyMoneyFormFields field, bool isValid)
        {
            _formValidator.SetFormValidationStatus(field, isValid);
            viewModel.SetContinueViewModelEnabled(_formValidator.GetFormValidationStatus());
        }

        private void RefreshShowAccountRestrictedElements(ISinglePaymentDetailsMyMoneyChildViewModel viewModel)
        {
            var selectedBankAccountType = GetBankAccountType();
            viewModel.ShowAccountRestrictedElements = selectedBankAccountType == BankAccountType.Personal;
        }
        
        /// <summary>
        /// Checks to see if Showing the more about you section should be visible or not, based upon employment status and payment amount
        /// Also, checks if payment amount is too high for unemployed users and displays respective error.
        /// </summary>
        /// <param name="viewModel">Child ViewModel which holds the related payment and ShowMoreAboutYou element and fields</param>
        private void RefreshShowMoreAboutYou(ISinglePaymentDetailsMyMoneyChildViewModel viewModel)
        {
            // Text that does not parse leaves value at 0.
            decimal.TryParse(viewModel.PaymentInputViewModel.Text, out var value);
            var selectedEmploymentStatus = GetEmploymentStatus();
            viewModel.DisplayPaymentTooHighError = false;
            SinglePaymentSession session = GetSinglePaymentSession();

            switch (selectedEmploymentStatus)
            {
                // Unemployed users never see the section; a payment over the unemployed maximum
                // also raises the too-high error.
                case EmploymentStatus.Unemployed:
                    if (value > session.ValidationCriteria.UnemployedMaximumPaymentAmount)
                    {
                        viewModel.DisplayPaymentTooHighError = true;
                        viewModel.ShowMoreAboutYouSection = false;
                        break;
                    }
                    viewModel.ShowMoreAboutYouSection = false;
                    break;
                default:
                    // Any other status, including none selected, shows the section from
                    // EmployedMaximumPaymentAmount upward; with 10000 as that amount, 10000 shows
                    // it and 9999.99 hides it.
                    var showMoreAboutYou = value >= session.ValidationCriteria.EmployedMaximumPaymentAmount;

                    viewModel.ShowMoreAboutYouSection = showMoreAboutYou;

                    //Refresh the fields' validation status when the MoreAboutYou section is shown.
                    if (showMoreAboutYou)
                    {
                        // The delegates need an error string by ref; messages produced here are
                        // discarded.
                        string ignore = string.Empty;
                        _validateOccupation?.Invoke(viewModel.OccupationInputViewModel.Text, ref ignore);
                        _validateSalary?.Invoke(viewModel.SalaryInputViewModel.Text, ref ignore);
                        _formValidator.SetFormDisabledStatus(SinglePaymentDetailMyMoneyFormFields.Occupation, false);
                        _formValidator.SetFormDisabledStatus(SinglePaymentDetailMyMoneyFormFields.CurrentSalary, false);
                    }
                    break;
            }

            // Hidden fields are marked valid so they do not block the form.
            if (!viewModel.ShowMoreAboutYouSection)
            {
                SetFormValidationStatus(viewModel, SinglePaymentDetailMyMoneyFormFields.Occupation, true);
                SetFormValidationStatus(viewModel, SinglePaymentDetailMyMoneyFormFields.CurrentSalary, true);
            }
        }

        private void UpdateTaxReliefInformation(ISinglePaymentDetailsMyMoneyChildViewModel viewModel)
        {
            // Does nothing when the text does not parse, so the earlier tax relief text stays.
            if (decimal.TryParse(viewModel.PaymentInputViewModel.Text, out decimal value))
            {
                SinglePaymentSession session = GetSinglePaymentSession();

                // Relief is the payment times TaxReliefPercentage as a fraction; for example, 100
                // at 0.25 gives relief 25 and a total of 125.
                decimal taxReliefValue = value * session.ValidationCriteria.TaxReliefPercentage;
                decimal totalValue = value + taxReliefValue;
                string taxReliefAmount = SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(taxReliefValue);
                string totalAmount = SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(totalValue);

                session.TaxReliefAmount = taxReliefValue;
                _sessionRepository.Update(session);

                string taxReliefInformationText = string.Format(SinglePaymentDetailsMyMoneyStrings.TaxReliefInformationFormat, taxReliefAmount, totalAmount);
                viewModel.SetTaxReliefInfo(taxReliefInformationText);
            }
        }

        private bool ValidateForMinimumPaymentAmount(string input, ref string errorMessage)
        {
            bool isValid = false;
            if (decimal.TryParse(input, out decimal value))
            {
                SinglePaymentSession session = GetSinglePaymentSession();

                // The minimum is inclusive, so a payment equal to MinimumPaymentAmount passes.
                isValid = value >= session.ValidationCriteria.MinimumPaymentAmount;
                if (!isValid)
                {
                    errorMessage = String.Format(SinglePaymentDetailsMyMoneyStrings.ErrorMoreThanEqualToPaymentFormat, SinglePaymentDetailsMyMoneyUtils.GetFormattedAmount(session.ValidationCriteria.MinimumPaymentAmount));
                }
            }

            return isValid;
        }

        private void SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields field, bool isValid)
        {
            _formValidator.SetFormValidationStatus(field, isValid);
            _viewModel.SetContinueViewModelEnabled(_formValidator.GetFormValidationStatus());
        }

        private SinglePaymentSession GetSinglePaymentSession()
        => _sessionRepository.Get<SinglePaymentSession>();

        private EmploymentStatus GetEmploymentStatus()
            => SinglePaymentDetailsMyMoneyUtils.GetSelectedEmploymentStatus(_viewModel.EmploymentStatusElementPickerViewModel.PickerViewModel.CurrentSelection);

        private BankAccountType GetBankAccountType()
            => SinglePaymentDetailsMyMoneyUtils.GetSelectedBankAccountType(_viewModel.AccountTypeElementPickerViewModel.PickerViewModel.CurrentSelection);
    }
}
