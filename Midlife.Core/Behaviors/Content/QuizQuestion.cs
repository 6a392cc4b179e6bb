/*
 * Describes one quiz question: page title and tag, question title, its answer options and an
 * onward action.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class QuizQuestion
    {
        [DataMember(Name = "pageTitle")]
        public string PageTitle { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Unlike the other content actions this is a plain string, read from the
        /// onwardQuestionAction key.
        /// </summary>
        [DataMember(Name = "onwardQuestionAction")]
        public string Action { get; set; }

        [DataMember(Name = "options")]
        public IList<QuizQuestionOption> Options { get; set; }
    }
}
