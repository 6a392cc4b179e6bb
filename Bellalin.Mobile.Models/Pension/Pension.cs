/*
 * Immutable summary of a pension's contributions, tax relief, third-party payments and recent
 * value changes in one currency, all set once through the constructor.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;

namespace Bellalin.Mobile.Models.Pension
{
    public class Pension
    {
        public string Currency { get; }
        
        public decimal PersonalNetContribution { get; }
        
        public decimal PersonalTaxRelief { get; }

        public decimal ThirdPartyPayments { get; }
        
        /// <summary>
        /// Passed in rather than summed from MonthlyValueChange, so nothing here checks that the
        /// two agree.
        /// </summary>
        public decimal TotalValueChangeInLast12Months { get; }

        /// <summary>
        /// The list is kept by reference and is null if the caller passes null.
        /// </summary>
        public IList<MonthlyValueChangeEntry> MonthlyValueChange { get; }

        public Pension(
            string currency,
            decimal personalNetContribution,
            decimal personalTaxRelief,
            decimal thirdPartyPayments,
            decimal totalValueChangeInLast12Months,
            IList<MonthlyValueChangeEntry> monthlyValueChange)
        {
            Currency = currency;
            PersonalNetContribution = personalNetContribution;
            PersonalTaxRelief = personalTaxRelief;
            ThirdPartyPayments = thirdPartyPayments;
            TotalValueChangeInLast12Months = totalValueChangeInLast12Months;
            MonthlyValueChange = monthlyValueChange;
        }
    }
}
