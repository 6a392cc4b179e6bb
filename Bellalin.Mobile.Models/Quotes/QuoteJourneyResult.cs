/*
 * Holds a finished quote's outcome: its reference, total premiums, decline and refer lists, and
 * per-cover and per-tier premiums.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Quotes
{
    [ExcludeFromCodeCoverage]
    public sealed class QuoteJourneyResult
    {
        /// <summary>
        /// Every argument is stored as given. Lists are kept by reference and may be null if the
        /// caller passes null.
        /// </summary>
        public QuoteJourneyResult(string quoteReference,
                                  TotalPremiums totalPremiums,
                                  IList<string> declines,
                                  IList<string> refers,
                                  IList<CoverPremium> coverPremiums,
                                  IList<TierPremium> tierPremiums)
        {
            QuoteReference = quoteReference;
            TotalPremiums = totalPremiums;
            Declines = declines;
            Refers = refers;
            CoverPremiums = coverPremiums;
            TierPremiums = tierPremiums;
        }

        public string QuoteReference { get; }
        public TotalPremiums TotalPremiums { get; }
        /// <summary>
        /// Plain strings, with no structure imposed here.
        /// </summary>
        public IList<string> Declines { get; }
        public IList<string> Refers { get; }
        public IList<CoverPremium> CoverPremiums { get; }
        public IList<TierPremium> TierPremiums { get; }
    }
}
