/*
 * Groups the parts of a pension snapshot. The valuation, contribution, growth, funds and basic
 * information are required data members, while projections and the trust flag are optional.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Report
    {
        [DataMember(IsRequired = true)]
        public string ReportName { get; set; }

        [DataMember(IsRequired = true)]
        public string ReportVersion { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotValuation Valuation { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotContribution Contribution { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotGrowth InvestmentGrowth { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotFunds Fund { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotBasicInformation BasicInformation { get; set; }

        /// <summary>
        /// Serialised under the singular name Projection, even though the property name is plural.
        /// </summary>
        [DataMember(Name = "Projection")]
        public SnapshotProjections Projections { get; set; }

        /// <summary>
        /// Defaults to false when absent.
        /// </summary>
        [DataMember]
        public bool IsTrustProduct { get; set; }
    }
}
