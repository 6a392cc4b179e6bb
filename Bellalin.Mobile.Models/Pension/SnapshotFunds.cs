/*
 * Snapshot funds with their count and an investment name; TotalNumberOfFunds is serialized
 * separately, so nothing here keeps it equal to Funds.Count.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotFunds
    {
        [DataMember]
        public int TotalNumberOfFunds { get; set; }

        [DataMember]
        public IList<SnapshotFund> Funds { get; set; }

        [DataMember]
        public string InvestmentName { get; set; }
    }
}
