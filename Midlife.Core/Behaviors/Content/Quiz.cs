/*
 * Describes the whole quiz from the content: start and result cards, age selection, introduction,
 * the list of sections, the results page and three overall score thresholds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class Quiz
    {
        /// <summary>
        /// Bound to the startQuiz key, not quizCard.
        /// </summary>
        [DataMember(Name = "startQuiz")]
        public QuizCard QuizCard { get; set; }

        [DataMember(Name = "quizResult")]
        public QuizResultCard QuizResultCard { get; set; }

        [DataMember(Name = "ageSelection")]
        public AgeSelection AgeSelection { get; set; }

        [DataMember(Name = "intro")]
        public QuizIntroduction Intro { get; set; }

        [DataMember(Name = "sections")]
        public IList<QuizSection> Sections { get; set; }

        [DataMember(Name = "result")]
        public QuizResults Results { get; set; }

        /// <summary>
        /// The three overall thresholds are floats, while each QuizSection carries its own low and
        /// high pair.
        /// </summary>
        [DataMember(Name = "lowScoreThreshold")]
        public float LowScoreThreshold { get; set; }

        [DataMember(Name = "mediumScoreThreshold")]
        public float MediumScoreThreshold { get; set; }

        [DataMember(Name = "highScoreThreshold")]
        public float HighScoreThreshold { get; set; }
    }
}
