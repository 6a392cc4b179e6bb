using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// Text and image for one quiz section on the results page; Title matches the section type.
    /// </summary>
    [DataContract]
    public sealed class QuizResultSection
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "image")]
        public string Image { get; set; }
    }
}
