/*
 * One projection scenario: the fund value at retirement age, the yearly retirement income and a
 * growth rate, all required decimals.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotProjection
    {
        [DataMember(IsRequired = true)]
        public decimal FundValueAtRetirementAge { get; set; }

        [DataMember(IsRequired = true)]
        public decimal YearlyRetirementIncome { get; set; }

        [DataMember(IsRequired = true)]
        public decimal GrowthRate { get; set; }
    }
}
