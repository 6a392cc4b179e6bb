using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// One age band offered before the quiz; ActionTag is reported when it is chosen.
    /// </summary>
    [DataContract]
    public sealed class AgeOption
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "actionTag")]
        public string ActionTag { get; set; }
    }
}
