/*
 * Serializable navigation parameters naming a checklist, one of its steps, and the view model the
 * journey came from.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.ViewModels.Checklist
{
    [DataContract]
    public sealed class ChecklistStepNavigationData
    {
        [DataMember]
        public string ChecklistId { get; set; }

        [DataMember]
        public string StepId { get; set; }

        [DataMember]
        public string JourneySourceViewModel { get; set; }
    }
}
