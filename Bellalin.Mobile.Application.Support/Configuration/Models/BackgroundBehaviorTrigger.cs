using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// One trigger: the assembly-qualified name of an event type and the JSON of the event to
    /// match.
    /// </summary>
    [DataContract]
    public class BackgroundBehaviorTrigger
    {
        [DataMember]
        public string EventName { get; set; }

        [DataMember]
        public JObject EventData { get; set; }
    }
}
