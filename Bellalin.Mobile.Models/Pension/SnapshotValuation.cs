/*
 * Required valuation figures: a number of years, the valuation date and the fund value, so
 * deserialization fails if any of them is missing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotValuation
    {
        [DataMember(IsRequired = true)]
        public int NumberOfYears { get; set; }

        [DataMember(IsRequired = true)]
        public DateTime ValuationDate { get; set; }

        [DataMember(IsRequired = true)]
        public decimal FundValue { get; set; }
    }
}
