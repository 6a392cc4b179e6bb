/*
 * Holds the pension summary from the service, with its currency, monthly value changes and
 * contribution totals, plus result classes for a pension and for a snapshot report, each paired
 * with its own status type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Pension;

namespace Bellalin.Mobile.Services.Pension.Model
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PensionResponse
    {
        [DataMember(Name = "currency")]
        public string Currency { get; set; }

        /// <summary>
        /// The JSON name monthlyValueChange differs from the property name, which is plural and
        /// ends in Entries.
        /// </summary>
        [DataMember(Name = "monthlyValueChange")]
        public IList<MonthlyValueChangeEntry> MonthlyValueChangeEntries { get; set; }

        [DataMember(Name = "personalNetContribution")]
        public decimal PersonalNetContribution { get; set; }

        [DataMember(Name = "personalTaxRelief")]
        public decimal PersonalTaxRelief { get; set; }

        [DataMember(Name = "thirdPartyPayments")]
        public decimal ThirdPartyPayments { get; set; }

        [DataMember(Name = "totalValueChangeInLast12Months")]
        public decimal TotalValueChangeInLast12Months { get; set; }
    }

    [ExcludeFromCodeCoverage]
    public sealed class PensionResult
    {
        public PensionResponseStatus Status { get; }

        /// <summary>
        /// The name is fully qualified because, inside this namespace, the simple name Pension
        /// resolves to the enclosing Bellalin.Mobile.Services.Pension namespace and not to the
        /// model type.
        /// </summary>
        public Bellalin.Mobile.Models.Pension.Pension Pension { get; }

        public PensionResult(PensionResponseStatus status, Bellalin.Mobile.Models.Pension.Pension pension)
        {
            Status = status;
            Pension = pension;
        }
    }

    /// <summary>
    /// Uses PensionSnapshotStatus rather than PensionResponseStatus.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PensionSnapshotResult
    {
        public PensionSnapshotStatus Status { get; }

        public PensionSnapshotReport Report { get; }

        public PensionSnapshotResult(PensionSnapshotStatus status, PensionSnapshotReport report)
        {
            Status = status;
            Report = report;
        }
    }
}
