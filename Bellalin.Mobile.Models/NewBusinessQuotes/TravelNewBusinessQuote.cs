/*
 * Travel quote that extends the shared quote fields with a list of travellers, a destination and a
 * cover type, the latter two as plain strings.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class TravelNewBusinessQuote : NewBusinessQuote
    {
        [DataMember]
        public IList<Traveller> Travellers { get; set; }

        [DataMember]
        public string Destination { get; set; }

        [DataMember]
        public string CoverType { get; set; }
    }
}
