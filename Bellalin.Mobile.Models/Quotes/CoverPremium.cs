/*
 * Holds the premium figures for one cover, tied to a demand by its id.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class CoverPremium
    {
        public string RelatedDemandId { get; set; }
        public decimal? MinimumAnnualPremium { get; set; }
        public decimal? MinimumMonthlyPremium { get; set; }
        public decimal? SelectedCoverAnnualPremium { get; set; }
        public decimal? SelectedCoverMonthlyPremium { get; set; }
        /// <summary>
        /// Holds whatever object the demand had as its value when the price was worked out.
        /// </summary>
        public object DemandValueWhenPriced { get; set; }
    }
}
