/*
 * Data contract wrapping a list of insights; the list is marked required, so deserializing a
 * payload without it fails.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.MyDrive
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class DrivingInsights
    {
        [DataMember(IsRequired = true)]
        public List<Insight> Insights { get; set; }
    }
}
