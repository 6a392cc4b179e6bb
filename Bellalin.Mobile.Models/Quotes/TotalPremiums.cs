/*
 * Holds a quote's monthly and annual totals, both after and before discount, as immutable nullable
 * decimals.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class TotalPremiums
    {
        /// <summary>
        /// The monthly and annual pairs are set independently and are not checked against each
        /// other. Any of the four may be null, so test HasValue before comparing or subtracting
        /// them.
        /// </summary>
        public TotalPremiums(decimal? totalMonthlyPremium,
                             decimal? totalAnnualPremium,
                             decimal? monthlyPremiumBeforeDiscount,
                             decimal? annualPremiumBeforeDiscount)
        {
            TotalMonthlyPremium = totalMonthlyPremium;
            TotalAnnualPremium = totalAnnualPremium;
            MonthlyPremiumBeforeDiscount = monthlyPremiumBeforeDiscount;
            AnnualPremiumBeforeDiscount = annualPremiumBeforeDiscount;
        }

        public decimal? TotalMonthlyPremium { get; }
        public decimal? TotalAnnualPremium { get; }
        public decimal? MonthlyPremiumBeforeDiscount { get; }
        public decimal? AnnualPremiumBeforeDiscount { get; }
    }
}
