/*
 * Account valuation in which every member can be null: amount, timestamp, currency and fund
 * holding type. A missing value stays null rather than defaulting to zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.PlatformAccount
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Valuation
    {
        [DataMember]
        public decimal? Value { get; set; }
        
        [DataMember]
        public DateTime? DateTime { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public string FundHoldingType { get; set; }
    }
}
