using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The diagnostics service that the platform reports to; an empty key leaves it off.
    /// </summary>
    [DataContract]
    public class DiagnosticsConfiguration
    {
        [DataMember]
        public string ApiKey { get; set; }
    }
}
