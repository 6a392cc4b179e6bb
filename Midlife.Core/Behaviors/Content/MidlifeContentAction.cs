using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// A button or link in the downloaded content: the text shown and the tag reported to
    /// analytics when it is used.
    /// </summary>
    [DataContract]
    public sealed class MidlifeContentAction
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "actionTag")]
        public string ActionTag { get; set; }
    }
}
