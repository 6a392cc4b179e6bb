/*
 * Lists kinds of pension payment; the trailing members are alternative names that share the values
 * of the payment kinds above.
 */
namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Unknown comes last, so a default value reads as PersonalPayment.
    /// </summary>
    public enum PensionPaymentType
    {
        PersonalPayment,
        EmployersPayment,
        ThirdPartyPayment,
        SalaryExchangePayment,
        AdditionalVoluntaryContribution,
        EmployersPaymentAdditionalVoluntaryContribution,
        DirectDebitPayment,
        /// <summary>
        /// Unknown is 7, after all the payment kinds, and has no alias.
        /// </summary>
        Unknown,
        YourPension = PersonalPayment,
        EmployerContribution = EmployersPayment,
        SalaryExchangeContribution = SalaryExchangePayment,
        EmployerAdditionalVoluntaryContribution = EmployersPaymentAdditionalVoluntaryContribution,
        DirectDebit = DirectDebitPayment,
    }
}
