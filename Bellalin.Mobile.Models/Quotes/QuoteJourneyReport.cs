/*
 * Holds the overall remote status of a quote journey and one report for each product in it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyReport
    {
        /// <summary>
        /// The product list is stored as given, without copying or a null check.
        /// </summary>
        public QuoteJourneyReport(QuoteJourneyRemoteStatus status, IList<QuoteJourneyProductReport> journeyProducts)
        {
            Status = status;
            JourneyProducts = journeyProducts;
        }

        public QuoteJourneyRemoteStatus Status { get; }
        public IList<QuoteJourneyProductReport> JourneyProducts { get; }
    }
}
