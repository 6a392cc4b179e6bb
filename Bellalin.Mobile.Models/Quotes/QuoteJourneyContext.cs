/*
 * Names the product code and variant a quote journey runs for.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyContext
    {
        public string ProductCode { get; set; }
        public string ProductVariant { get; set; }
    }
}
