/*
 * Wraps the downloaded content under a required Content key, which the retrieval behavior unwraps.
 */
using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    [DataContract]
    public sealed class MidlifeContentResponse
    {
        [DataMember(Name = "Content", IsRequired = true)]
        public MidlifeContent Content { get; set; }
    }
}
