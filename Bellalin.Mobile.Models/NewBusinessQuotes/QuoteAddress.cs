/*
 * Quote address made of a first line, a postcode and a separate address string, each an optional
 * serialized member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class QuoteAddress
    {
        [DataMember]
        public string AddressLine1 { get; set; }

        [DataMember]
        public string Postcode { get; set; }

        [DataMember]
        public string Address { get; set; }
    }
}
