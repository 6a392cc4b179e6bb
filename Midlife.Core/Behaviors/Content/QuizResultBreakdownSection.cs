using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// Section-by-section breakdown on the results page; each action's Title names a section type
    /// and the checklist with that id.
    /// </summary>
    [DataContract]
    public sealed class QuizResultBreakdownSection
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "detail")]
        public string Detail { get; set; }

        [DataMember(Name = "sections")]
        public IList<MidlifeContentAction> Sections { get; set; }
    }
}
