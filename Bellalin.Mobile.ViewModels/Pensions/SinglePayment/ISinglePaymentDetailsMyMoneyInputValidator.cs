/*
 * Field input and validation for the "my money" payment form. SetUp supplies the child view model,
 * a form validator and four ValidationFunc delegates, so the rules for payment, unemployed
 * payment, occupation and salary come from the caller rather than being fixed here. The Set
 * methods feed field values in, and the Validate methods return whether a value passes.
 */
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public interface ISinglePaymentDetailsMyMoneyInputValidator
    {
        /// <summary>
        /// The four ValidationFunc arguments let the caller choose the checks for unemployed
        /// payment, payment, occupation and salary.
        /// </summary>
        void SetUp(ISinglePaymentDetailsMyMoneyChildViewModel viewModel, ISinglePaymentDetailsMyMoneyFormValidator formValidator, ValidationFunc validateUnemployedPaymentField, ValidationFunc validatePaymentField, ValidationFunc validateOccupation, ValidationFunc validateSalary);
        void SetResidencyStatus(string residencyStatus);
        void SetEmploymentStatus(string employmentStatus);
        void SetOccupation(string occupation);
        void SetSourceOfFunds(string sourceOfFunds);
        void SetOtherSourceOfFunds(string otherSourceOfFunds);
        void SetPayment(string payment);
        void SetSalary(string salary);
        void SetBankAccountType(string bankAccountType);
        void SetAccountHolderName(string accountHolderName);
        void SetAccountNumber(string accountNumber);
        void SetSortCode(string sortCode);
        void SetBuildingSocietyNumber(string buildingSocietyNumber);

        void ValidateSession();
        /// <summary>
        /// Methods with a ref string return a bool and can pass an error message for the field back
        /// to the caller through that argument.
        /// </summary>
        bool ValidateOtherSourceOfFunds(string input, ref string errormessage);
        bool ValidateOccupation(string input, ref string errormessage);
        bool ValidateUnemployedPaymentField(string input, ref string errorMessage);
        bool ValidateSalaryField(string input, ref string errorMessage);
        bool ValidatePaymentField(string input, ref string errorMessage);
        bool ValidateAccountType(string accountType);
        bool ValidateAccountNumber(string input, ref string errormessage);
        bool ValidateSortCode(string input, ref string errormessage);
        bool ValidateAccountHolderName(string input, ref string errormessage);
        bool ValidateBuildingSocietyNumber(string input, ref string errormessage);
        bool ValidateResidentialStatus(string arg);
        bool ValidateEmploymentStatus(string arg);
    }
}
