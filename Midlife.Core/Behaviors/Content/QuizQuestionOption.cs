using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// One answer to a quiz question; the answer is matched on Title and earns Score points.
    /// </summary>
    [DataContract]
    public sealed class QuizQuestionOption
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "score")]
        public int Score { get; set; }
    }
}
