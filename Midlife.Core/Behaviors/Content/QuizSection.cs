/*
 * Describes one quiz section: an integer score weighting, its own low and high score thresholds, a
 * section type string, its questions and a section end page.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class QuizSection
    {
        /// <summary>
        /// An integer, unlike the float thresholds.
        /// </summary>
        [DataMember(Name = "scoreWeighting")]
        public int ScoreWeighting { get; set; }

        [DataMember(Name = "lowScoreThreshold")]
        public float LowScoreThreshold { get; set; }

        [DataMember(Name = "highScoreThreshold")]
        public float HighScoreThreshold { get; set; }

        [DataMember(Name = "sectionType")]
        public string SectionType { get; set; }

        [DataMember(Name = "questions")]
        public IList<QuizQuestion> Questions { get; set; }

        [DataMember(Name = "sectionEnd")]
        public QuizSectionEnd SectionEnd { get; set; }
    }
}
