/*
 * Shared helpers for the "my money" form: one formats amounts as currency, and two map the text
 * shown in a picker to an enum by exact comparison with resource strings. Any text that matches no
 * option, including null or empty, maps to NotSelected.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public static class SinglePaymentDetailsMyMoneyUtils
    {
        /// <summary>
        /// Always formats with two decimal places in en-GB culture, whatever the device culture.
        /// </summary>
        public static string GetFormattedAmount(decimal amount)
            => amount.ToCurrencyString(2, "en-GB");

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so the text must equal a resource string
        /// exactly.
        /// </summary>
        public static EmploymentStatus GetSelectedEmploymentStatus(string employmentStatus)
        {          
            if (employmentStatus == SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusEmployed)
            {
                return EmploymentStatus.Employed;
            }
            if (employmentStatus == SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusSelfEmployed)
            {
                return EmploymentStatus.SelfEmployed;
            }
            if (employmentStatus == SinglePaymentDetailsMyMoneyStrings.QuestionEmployeeStatusUnemployed)
            {
                return EmploymentStatus.Unemployed;
            }
            return EmploymentStatus.NotSelected;
        }

        /// <summary>
        /// Only the Personal and Business strings are recognised; anything else is NotSelected,
        /// which the input validator treats as neither personal nor a business error.
        /// </summary>
        public static BankAccountType GetSelectedBankAccountType(string bankAccountType)
        {
            if (bankAccountType == SinglePaymentDetailsMyMoneyStrings.BankAccountTypePersonal)
            {
                return BankAccountType.Personal;
            }
            if (bankAccountType == SinglePaymentDetailsMyMoneyStrings.BankAccountTypeBusiness)
            {
                return BankAccountType.Business;
            }
            return BankAccountType.NotSelected;
        }
    }
}
