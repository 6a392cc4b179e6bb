using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// The Firebase project that push messages and app-store data come from, and the app version
    /// details that the store component reports.
    /// </summary>
    [DataContract]
    public class FirebaseConfiguration
    {
        [DataMember]
        public string ApiKey { get; set; }

        [DataMember]
        public string AppId { get; set; }

        [DataMember]
        public string DefaultSenderId { get; set; }

        [DataMember]
        public string LatestAppVersion { get; set; }

        [DataMember]
        public string MinimumOsVersion { get; set; }

        [DataMember]
        public string ReleaseNotes { get; set; }
    }
}
