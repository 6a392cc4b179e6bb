/*
 * Describes one fund holding: units, unit price, value, share percentage, risk ratings, closure
 * details and caveats, mostly fixed at construction. FundName, SuggestedAllocation and
 * AllocatedPercentage have setters and can change after the object is built. AllocatedPercentage
 * is not a constructor argument, so it starts at zero.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class Fund
    {
        [DataMember]
        public string FactSheetUrl { get; }

        [DataMember]
        public string FundName { get; set; }

        [DataMember]
        public string Reference { get; }

        /// <summary>
        /// Number of units
        /// </summary>
        [DataMember]
        public decimal NoOfUnit { get; }

        [DataMember]
        public decimal UnitPrice { get; }

        /// <summary>
        /// Supplied by the caller and not computed from NoOfUnit and UnitPrice.
        /// </summary>
        [DataMember]
        public decimal Value { get; }

        [DataMember]
        public IList<Risk> Risks { get; }

        [DataMember]
        public decimal Percentage { get; }

        /// <summary>
        /// A percentage suggested by Bellalin where the member doesn't override
        /// </summary>
        [DataMember]
        public int? SuggestedAllocation { get; set; }

        [DataMember]
        public bool IsSoftClosed { get; }

        /// <summary>
        /// The global:: prefix is needed because inside this class the name Caveats binds to the
        /// property, not the enum. The converter receives Caveats.Unknown as its argument.
        /// </summary>
        [JsonConverter(typeof(SafeEnumListConverter<Caveats>), global::Bellalin.Mobile.Models.Pension.Caveats.Unknown)]
        [DataMember]
        public IList<Caveats> Caveats { get; }

        /// <summary>
        /// Kept as text; no date parsing happens here.
        /// </summary>
        [DataMember]
        public string ClosureDate { get; }

        [DataMember]
        public decimal AllocatedPercentage { get; set; }

        public Fund(string factSheetUrl, string fundName, string reference, decimal noOfUnit,
            decimal percentage, decimal unitPrice, decimal value, IList<Risk> risks,
            int? suggestedAllocation, bool isSoftClosed,
            IList<Caveats> caveats, string closureDate)
        {
            FactSheetUrl = factSheetUrl;
            FundName = fundName;
            Reference = reference;
            NoOfUnit = noOfUnit;
            Percentage = percentage;
            UnitPrice = unitPrice;
            Value = value;
            Risks = risks;
            SuggestedAllocation = suggestedAllocation;
            IsSoftClosed = isSoftClosed;
            Caveats = caveats;
            ClosureDate = closureDate;
        }
    }
}
