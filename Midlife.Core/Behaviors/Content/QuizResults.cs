/*
 * Describes the quiz results page: page title and tag, low, medium and high variants of the title
 * and body, two scoring sections, a breakdown section, a list of Checklist items and an exit
 * action. Nothing here picks a variant; that is left to the code that reads this type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public class QuizResults
    {
        [DataMember(Name = "pageTitle")]
        public string PageTitle { get; set; }

        [DataMember(Name = "titleLow")]
        public string TitleLow { get; set; }

        [DataMember(Name = "titleMedium")]
        public string TitleMedium { get; set; }

        [DataMember(Name = "titleHigh")]
        public string TitleHigh { get; set; }

        [DataMember(Name = "bodyLow")]
        public string BodyLow { get; set; }

        [DataMember(Name = "bodyMedium")]
        public string BodyMedium { get; set; }

        [DataMember(Name = "bodyHigh")]
        public string BodyHigh { get; set; }

        [DataMember(Name = "pageTag")]
        public string PageTag { get; set; }

        /// <summary>
        /// The scoring and improvement sections share the QuizResultScoringSection type and differ
        /// only by key.
        /// </summary>
        [DataMember(Name = "sectionScoring")]
        public QuizResultScoringSection SectionScoring { get; set; }
        
        [DataMember(Name = "sectionImprovement")]
        public QuizResultScoringSection SectionImprovement { get; set; }
        
        [DataMember(Name = "sectionScoreBreakdown")]
        public QuizResultBreakdownSection SectionScoreBreakdown { get; set; }

        /// <summary>
        /// Reuses the Checklist type from the checklists content.
        /// </summary>
        [DataMember(Name = "items")]
        public IList<Checklist> Items { get; set; }

        [DataMember(Name = "exitAction")]
        public MidlifeContentAction ExitAction { get; set; }
    }
}
