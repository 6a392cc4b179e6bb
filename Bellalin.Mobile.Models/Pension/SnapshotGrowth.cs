/*
 * Carries a single required growth figure as a decimal, so deserialization fails if it is absent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotGrowth
    {
        [DataMember(IsRequired = true)]
        public decimal Growth { get; set; }
    }
}
