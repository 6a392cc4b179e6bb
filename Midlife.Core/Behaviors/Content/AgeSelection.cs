/*
 * Describes the quiz's age-selection page as read from the content: page title, page, back and
 * quit tags, a title, one action and the list of age options.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class AgeSelection
    {
        [DataMember(Name = "pageTitle")]
        public string PageTitle { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        [DataMember(Name = "backTag")]
        public string BackTag { get; set; }

        [DataMember(Name = "quitTag")]
        public string QuitTag { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        /// <summary>
        /// A single action, unlike QuizCard, which holds a list.
        /// </summary>
        [DataMember(Name = "action")]
        public MidlifeContentAction Action { get; set; }

        [DataMember(Name = "options")]
        public IList<AgeOption> Options { get; set; }
    }
}
