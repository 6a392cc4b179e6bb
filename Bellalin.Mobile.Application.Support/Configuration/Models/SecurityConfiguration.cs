using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    [DataContract]
    public class SecurityConfiguration
    {
        /// <summary>
        /// True for a build whose stored data must be protected (an encrypted database).
        /// </summary>
        [DataMember]
        public bool IsSecure { get; set; }
    }
}
