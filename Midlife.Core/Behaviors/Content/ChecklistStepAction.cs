using System.Runtime.Serialization;

namespace Midlife.Core.Behaviors.Content
{
    /// <summary>
    /// One thing the user can do at a checklist step; Url is opened inside the app.
    /// </summary>
    [DataContract]
    public sealed class ChecklistStepAction
    {
        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }

        [DataMember(Name = "actionTag")]
        public string ActionTag { get; set; }
    }
}
