/*
 * Describes the quiz result card: image, title, body and two actions, one to view results and one
 * to retake the quiz.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class QuizResultCard
    {
        [DataMember(Name = "image")]
        public string Image { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "body")]
        public string Body { get; set; }

        [DataMember(Name = "viewResultsAction")]
        public MidlifeContentAction ViewResultsAction { get; set; }

        /// <summary>
        /// Both actions share the MidlifeContentAction type.
        /// </summary>
        [DataMember(Name = "retakeQuizAction")]
        public MidlifeContentAction RetakeQuizAction { get; set; }
    }
}
