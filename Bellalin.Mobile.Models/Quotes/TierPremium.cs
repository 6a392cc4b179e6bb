/*
 * Holds a named tier's monthly and annual totals, either of which may be null.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class TierPremium
    {
        public string Name { get; set; }
        public decimal? TotalMonthlyPremium { get; set; }
        public decimal? TotalAnnualPremium { get; set; }
    }
}
