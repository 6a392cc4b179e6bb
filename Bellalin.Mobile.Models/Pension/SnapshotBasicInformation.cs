/*
 * Basic snapshot details; only DisplayName is required on deserialization, and the retirement age
 * is nullable, so it may be absent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotBasicInformation
    {
        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember(IsRequired = true)]
        public string DisplayName { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public int? RetirementAge { get; set; }
    }
}
