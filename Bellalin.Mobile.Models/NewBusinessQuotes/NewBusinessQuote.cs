/*
 * Base quote contract shared by home, motor and travel quotes: a reference, a start date kept as a
 * string, a nullable annual premium and an expiry flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class NewBusinessQuote
    {
        [DataMember]
        public string QuoteReference { get; set; }

        [DataMember]
        public string PolicyStartDate { get; set; }

        [DataMember]
        public decimal? AnnualPremium { get; set; }

        [DataMember]
        public bool HasQuoteExpired { get; set; }
    }
}
