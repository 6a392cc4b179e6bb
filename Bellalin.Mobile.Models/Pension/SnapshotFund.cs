/*
 * One fund holding with a required name and percentage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotFund
    {
        [DataMember(IsRequired = true)]
        public decimal FundHoldingPercentage { get; set; }

        [DataMember(IsRequired = true)]
        public string FundName { get; set; }

        /// <summary>
        /// Not a data member, so it is never serialized and holds zero after deserialization until
        /// set.
        /// </summary>
        public decimal RebalancedFundHoldingPercentage { get; set; }
    }
}
