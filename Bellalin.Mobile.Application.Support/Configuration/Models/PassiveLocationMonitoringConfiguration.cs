using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    [DataContract]
    public class PassiveLocationMonitoringConfiguration
    {
        /// <summary>
        /// How often a passively monitored location is dispatched.
        /// </summary>
        [DataMember]
        public int RegionLeftIntervalInSeconds { get; set; }
    }
}
