/*
 * Feature toggles; SurveysEnabled is optional in the contract and stays false when absent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Midlife.Core.Models
{
    [DataContract, ExcludeFromCodeCoverage]
    public class FeatureToggleConfiguration
    {
        [DataMember]
        public bool SurveysEnabled { get; set; }
    }
}
