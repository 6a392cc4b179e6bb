/*
 * Outer data contract whose required Content member holds the DrivingInsights payload and its
 * insight list.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.MyDrive
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class InsightsContent
    {
        [DataMember(IsRequired = true)]
        public DrivingInsights Content { get; set; }
    }
}
