using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// A results block headed by Title; the section whose Title names the user's highest or lowest
    /// scoring quiz section is shown under it.
    /// </summary>
    [DataContract]
    public sealed class QuizResultScoringSection
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "sections")]
        public IList<QuizResultSection> Sections { get; set; }
    }
}
