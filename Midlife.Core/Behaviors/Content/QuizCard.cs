/*
 * Describes the quiz start card: image, title, body and a list of MidlifeContentAction actions
 * rather than one named action.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class QuizCard
    {
        [DataMember(Name = "image")]
        public string Image { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "actions")]
        public IList<MidlifeContentAction> Actions { get; set; }
    }
}
