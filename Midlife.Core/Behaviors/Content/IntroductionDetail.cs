/*
 * Describes the nested detail block of the introduction content: title, body, page tag and one
 * action, each bound to its serialized key.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class IntroductionDetail
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        [DataMember(Name = "action")]
        public MidlifeContentAction Action { get; set; }
    }
}
