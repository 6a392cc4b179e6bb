/*
 * Home quote that extends the shared quote contract with three nullable excess amounts, so each
 * can be absent from the payload, plus lists of building contents and add-on covers.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    [DataContract]
    public class HomeNewBusinessQuote : NewBusinessQuote
    {
        [DataMember]
        public decimal? Excess { get; set; }

        [DataMember]
        public decimal? SubsidenceExcess { get; set; }

        [DataMember]
        public decimal? EscapeOfWaterExcess { get; set; }

        [DataMember]
        public IList<string> BuildingContents { get; set; }

        [DataMember]
        public IList<string> AddOnCovers { get; set; }
    }
}
