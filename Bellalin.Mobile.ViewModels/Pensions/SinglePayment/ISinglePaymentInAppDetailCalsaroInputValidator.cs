/*
 * Field input and checks for the Calsaro payment form. SetUp ties this validator to the child view
 * model and the Calsaro form validator, which holds per-field validity and reports the whole-form
 * status. The Set methods feed field values in, and the Validate methods report whether a value
 * passes.
 */
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    /// <summary>
    /// Input checks for the Calsaro payment form. The rules come from the ValidationCriteria passed
    /// to SetUp.
    /// </summary>
    public interface ISinglePaymentInAppDetailCalsaroInputValidator
    {
        void SetUp(ISinglePaymentInAppDetailCalsaroChildViewModel viewModel, ISinglePaymentInAppDetailCalsaroFormValidator formValidator, ValidationCriteria validationCriteria);

        void SetResidencyStatus(string residencyStatus);
        void SetEmploymentStatus(string employmentStatus);
        void SetPayment(string payment);
        void SetSourceOfFunds(string sourceOfFunds);
        void SetOtherSourceOfFunds(string otherSourceOfFunds);
        void SetPaymentMethod(string paymentMethod);
        void SetOccupation(string occupation);
        void SetSalary(string salary);
        /// <summary>
        /// Unlike the other setters, this takes no argument, so no account type value is passed in
        /// through this call.
        /// </summary>
        void SetBankAccountType();

        bool ValidateResidentialStatus(string arg);
        bool ValidateEmploymentStatus(string arg);
        /// <summary>
        /// The ref string lets a failed check pass an error message back to the caller.
        /// </summary>
        bool ValidatePayment(string input, ref string errorMessage);
        bool ValidateSourceOfFunds(string arg);
        bool ValidateOtherSourceOfFunds(string input, ref string errorMessage);
        bool ValidateOccupation(string input, ref string errorMessage);
        bool ValidateSalary(string input, ref string errorMessage);
    }
}
