/*
 * Describes one checklist step from the content: id, title and image, an information title and
 * body, a titled list of step actions, an onward action and a page tag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class ChecklistStep
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "image")]
        public string Image { get; set; }
        
        [DataMember(Name = "infoTitle")]
        public string InfoTitle { get; set; }

        [DataMember(Name = "infoBody")]
        public string InfoBody { get; set; }

        [DataMember(Name = "actionsTitle")]
        public string ActionsTitle { get; set; }

        /// <summary>
        /// Holds ChecklistStepAction items, a separate type from the MidlifeContentAction used by
        /// the single onward action below.
        /// </summary>
        [DataMember(Name = "actions")]
        public IList<ChecklistStepAction> Actions { get; set; }

        [DataMember(Name = "onwardAction")]
        public MidlifeContentAction OnwardAction { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }
    }
}
