using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The single sign-on server used to open the customer's web journeys already signed in.
    /// </summary>
    [DataContract]
    public class SsoConfiguration
    {
        [DataMember]
        public string BaseUrl { get; set; }

        [DataMember]
        public string TokenPath { get; set; }

        [DataMember]
        public string WebSsoPath { get; set; }

        [DataMember]
        public string SsoAccessDefinition { get; set; }

        [DataMember]
        public int TokenTimeoutSeconds { get; set; }
    }
}
