using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// Developer-mode switches: which API paths answer from the standalone (simulated) responses
    /// and whether the Wiremock login is used.
    /// </summary>
    [DataContract]
    public class DeveloperFeaturesConfiguration
    {
        [DataMember]
        public IList<string> StandaloneEnabledPaths { get; set; } = new List<string>();

        [DataMember]
        public IList<string> StandaloneDisabledPaths { get; set; } = new List<string>();

        [DataMember]
        public bool WiremockSupportEnabled { get; set; }
    }
}
