/*
 * Carries one data-contract serializable flag marking a standalone build, which modules may
 * receive when registering with the container.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Injection.Configuration
{
// ReSharper disable once ClassNeverInstantiated.Global
    [DataContract]
    public class InjectionConfiguration
    {
        [DataMember]
        public bool IsStandAloneBuild { get; set; }
    }
}
