/*
 * Limits for a single payment: separate maximum amounts for employed and unemployed payers, a
 * minimum payment and minimum salary, a tax relief percentage, and minimum and maximum account
 * name lengths.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class ValidationCriteria
    {
        public decimal EmployedMaximumPaymentAmount { get; set; }

        public decimal UnemployedMaximumPaymentAmount { get; set; }

        public decimal TaxReliefPercentage { get; set; }

        public decimal MinimumSalaryAmount { get; set; }

        public decimal MinimumPaymentAmount { get; set; }
        
        public int AccountNameMaximumCharacters { get; set; }
        
        public int AccountNameMinimumCharacters { get; set; }
    }
}
