/*
 * A total contribution plus a nullable last financial difference, which stays null when the
 * payload omits it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotContribution
    {
        [DataMember]
        public decimal TotalContribution { get; set; }

        [DataMember]
        public decimal? LastFinancialDifference { get; set; }
    }
}
