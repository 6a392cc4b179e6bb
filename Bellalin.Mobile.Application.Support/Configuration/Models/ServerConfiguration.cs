using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The servers the app talks to: the API at BaseUrl (its paths and limits in Api) and the
    /// content server at ContentBaseUrl.
    /// </summary>
    [DataContract]
    public class ServerConfiguration
    {
        [DataMember]
        public string BaseUrl { get; set; }

        [DataMember]
        public string ContentBaseUrl { get; set; }

        [DataMember]
        public ApiConfiguration Api { get; set; } = new ApiConfiguration();
    }
}
