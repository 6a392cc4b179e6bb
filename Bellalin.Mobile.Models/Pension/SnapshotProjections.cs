/*
 * High, mid and low projections together with the minimum projected retirement age, all required,
 * so a payload missing any of the three scenarios or the age fails to deserialize.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SnapshotProjections
    {
        [DataMember(IsRequired = true)]
        public SnapshotProjection HighProjection { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotProjection MidProjection { get; set; }

        [DataMember(IsRequired = true)]
        public SnapshotProjection LowProjection { get; set; }
        
        [DataMember(IsRequired = true)]
        public int MinimumProjectedRetirementAge { get; set; }
    }
}
