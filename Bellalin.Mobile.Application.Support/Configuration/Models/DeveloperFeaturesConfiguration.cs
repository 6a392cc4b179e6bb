using System.Collections.Generic;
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

        /// <summary>
        /// Stand-alone mode: the API paths answered by the stand-alone responses (enabled) or
        /// left to the real server (disabled); the mix screen fills one list at a time.
        /// </summary>
        [DataMember]
        public IList<string> StandaloneEnabledPaths { get; set; } = new List<string>();

        [DataMember]
        public IList<string> StandaloneDisabledPaths { get; set; } = new List<string>();
    }
}
