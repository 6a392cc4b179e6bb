/*
 * Data-contract shape of the app configuration: a base URL, feature toggles and a launch limit for
 * pending updates.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Midlife.Core.Models
{
    [DataContract, ExcludeFromCodeCoverage]
    public class AppConfiguration
    {
        /// <summary>
        /// IsRequired makes DataContractSerializer throw during deserialization when the member is
        /// missing; all three are marked this way.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string? BellalinBaseUrl { get; set; }

        [DataMember(IsRequired = true)]
        public FeatureToggleConfiguration? FeatureToggles { get; set; }

        [DataMember(IsRequired = true)]
        public int LaunchesWithPendingUpdateLimit { get; set; }
    }
}
