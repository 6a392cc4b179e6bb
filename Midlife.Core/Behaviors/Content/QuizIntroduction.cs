/*
 * Describes the quiz introduction page: page title, image, title, body, page tag and one action,
 * each mapped to the camel-case key of the same name.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class QuizIntroduction
    {
        [DataMember(Name = "pageTitle")]
        public string PageTitle { get; set; }

        [DataMember(Name = "image")]
        public string Image { get; set; }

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
