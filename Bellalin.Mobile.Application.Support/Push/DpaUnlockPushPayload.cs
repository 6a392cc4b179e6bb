/*
 * Shape of a Dpa unlock push notification. The DataMember names bind the lower-case keys type,
 * checkResult, message and title to these properties when Json.NET deserializes it.
 */
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Authentication;

namespace Bellalin.Mobile.Application.Support.Push
{
    [DataContract]
    public class DpaUnlockPushPayload 
    {
        [DataMember(Name = "type")]
        public string DpaType { get; set; }

        [DataMember(Name="checkResult")]
        public DpaCheckResult CheckResult { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }
    }
}
