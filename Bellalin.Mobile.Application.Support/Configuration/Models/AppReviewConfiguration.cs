using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    /// <summary>
    /// When the in-app review prompt may be shown.
    /// </summary>
    [DataContract]
    public class AppReviewConfiguration
    {
        [DataMember]
        public int MaxReviewPrompts { get; set; }

        [DataMember]
        public int MinConsecutiveSuccessfulSyncs { get; set; }
    }
}
