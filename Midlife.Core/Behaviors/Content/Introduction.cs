/*
 * Describes the app introduction content: title, body, one action and a nested IntroductionDetail.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class Introduction
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "action")]
        public MidlifeContentAction Action { get; set; }

        /// <summary>
        /// The property is named IntroDetail, but its serialized key is detail.
        /// </summary>
        [DataMember(Name = "detail")]
        public IntroductionDetail IntroDetail { get; set; }
    }
}
