/*
 * Root of the stored and downloaded content: intro, quiz and checklists. RetrievalState has no
 * DataMember, and the retrieval behavior sets it locally.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    public class MidlifeContent
    {
        public MidlifeContentRetrievalState RetrievalState { get; set; }

        [DataMember(Name = "intro")]
        public Introduction Intro { get; set; }

        [DataMember(Name = "quiz")]
        public Quiz Quiz { get; set; }

        [DataMember(Name = "checklists")]
        public Checklists Checklists { get; set; }
    }
}
