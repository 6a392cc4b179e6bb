using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The events that start a background behavior.
    /// </summary>
    [DataContract]
    public class BackgroundBehaviorTriggerConfiguration
    {
        [DataMember]
        public IList<BackgroundBehaviorTrigger> Triggers { get; set; } = new List<BackgroundBehaviorTrigger>();
    }
}
