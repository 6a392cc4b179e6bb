using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    [DataContract]
    public class SessionConfiguration
    {
        /// <summary>
        /// How long a customer session lasts without any interaction.
        /// </summary>
        [DataMember]
        public int CustomerSessionTimeoutMilliseconds { get; set; }
    }
}
