/*
 * Describes a checklist's end page: page title and tag, title, body, image, and two actions, one
 * for an onward journey and one for finishing.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class ChecklistEnd
    {
        [DataMember(Name = "pageTitle")]
        public string PageTitle { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "image")]
        public string Image { get; set; }

        /// <summary>
        /// Both actions use the shared MidlifeContentAction type.
        /// </summary>
        [DataMember(Name = "onwardJourneyAction")]
        public MidlifeContentAction OnwardJourneyAction { get; set; }

        [DataMember(Name = "finishAction")]
        public MidlifeContentAction FinishAction { get; set; }
    }
}
