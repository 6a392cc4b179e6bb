using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// Every analytics tag name starts with BaseTag; ConfigIdentifier names the analytics
    /// property the app reports to.
    /// </summary>
    [DataContract]
    public class AnalyticsConfiguration
    {
        [DataMember]
        public string BaseTag { get; set; }

        [DataMember]
        public string ConfigIdentifier { get; set; }

        [DataMember]
        public string Brand { get; set; }

        [DataMember]
        public string Country { get; set; }
    }
}
