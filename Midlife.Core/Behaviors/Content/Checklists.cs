/*
 * Describes the checklists landing content: title, body and extra body detail, a page tag, one
 * action and the Checklist items it groups.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class Checklists
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }
        
        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "bodyDetail")]
        public string BodyDetail { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        [DataMember(Name = "action")]
        public MidlifeContentAction Action { get; set; }

        /// <summary>
        /// The same Checklist type also appears in QuizResults.Items.
        /// </summary>
        [DataMember(Name = "items")]
        public IList<Checklist> Items { get; set; }
    }
}
