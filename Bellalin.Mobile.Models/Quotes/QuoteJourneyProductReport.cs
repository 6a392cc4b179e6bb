/*
 * Holds one product's state within a quote journey: its id, remote status, demands, available
 * commands and quote result.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Quotes.Demands;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyProductReport
    {
        /// <summary>
        /// The lists passed in are stored by reference, not copied, so later changes to them by the
        /// caller show through here. Nothing is checked for null.
        /// </summary>
        public QuoteJourneyProductReport(string productId,
                                         QuoteJourneyRemoteStatus status,
                                         IList<QuoteJourneyProductDemand> demands,
                                         IList<QuoteJourneyProductCommandType> commands,
                                         QuoteJourneyResult quoteResult)
        {
            ProductId = productId;
            Status = status;
            Demands = demands;
            Commands = commands;
            QuoteResult = quoteResult;
        }

        public string ProductId { get; }
        public QuoteJourneyRemoteStatus Status { get; }
        public IList<QuoteJourneyProductDemand> Demands { get; }
        public IList<QuoteJourneyProductCommandType> Commands { get; }
        public QuoteJourneyResult QuoteResult { get; }
    }
}
