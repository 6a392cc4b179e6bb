/*
 * Serializable navigation parameters that ChecklistEndViewModel reads so it can ask its mapper for
 * one checklist's end page.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.ViewModels.Checklist
{
    [DataContract]
    public sealed class ChecklistEndNavigationData
    {
        [DataMember]
        public string ChecklistId { get; set; }

        [DataMember]
        public string JourneySourceViewModel { get; set; }
    }
}
