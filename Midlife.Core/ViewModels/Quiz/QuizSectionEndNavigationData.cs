/*
 * Passes the section position, the section-end content and whether the quiz has finished from the
 * question screen to the section-end screen.
 */
using System.Runtime.Serialization;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.Quiz
{
    [DataContract]
    public class QuizSectionEndNavigationData
    {
        [DataMember]
        public int CurrentSection { get; set; }

        [DataMember]
        public int TotalNumberOfSections { get; set; }

        [DataMember]
        public QuizSectionEnd SectionEnd { get; set; }

        [DataMember]
        public bool IsEndOfQuiz { get; set; }
    }
}
