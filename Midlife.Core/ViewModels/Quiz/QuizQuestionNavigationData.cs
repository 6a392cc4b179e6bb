/*
 * A data contract that carries the current section and the total number of sections for quiz
 * question navigation.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.ViewModels.Quiz
{
    [DataContract]
    public sealed class QuizQuestionNavigationData
    {
        [DataMember]
        public int CurrentSection { get; set; }

        [DataMember]
        public int TotalNumberOfSections { get; set; }
    }
}
