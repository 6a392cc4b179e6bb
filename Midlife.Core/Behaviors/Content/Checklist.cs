/*
 * Describes one checklist from the content: id, title, body and image, separate home and overview
 * actions, a list of steps and an end page.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class Checklist
    {
        /// <summary>
        /// A plain string from the content; nothing here checks that it is unique.
        /// </summary>
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "image")]
        public string Image { get; set; }

        [DataMember(Name = "homeAction")]
        public MidlifeContentAction HomeAction { get; set; }

        [DataMember(Name = "overviewAction")]
        public MidlifeContentAction OverviewAction { get; set; }

        [DataMember(Name = "steps")]
        public IList<ChecklistStep> Steps { get; set; }

        [DataMember(Name = "end")]
        public ChecklistEnd End { get; set; }
    }
}
