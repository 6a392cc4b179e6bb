using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// Developer-mode switches: whether the Wiremock login is used.
    /// </summary>
    [DataContract]
    public class DeveloperFeaturesConfiguration
    {
        [DataMember]
        public bool WiremockSupportEnabled { get; set; }
    }
}
