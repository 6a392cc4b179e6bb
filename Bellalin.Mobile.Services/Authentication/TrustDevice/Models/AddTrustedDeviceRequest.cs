/*
 * Request body for registering the current device, serialized with camelCase member names. Both
 * values are set once at construction and are read-only, and neither member is marked required.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Models
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class AddTrustedDeviceRequest
    {
        [DataMember(Name = "trustedDeviceId")]
        public string TrustedDeviceId { get; }

        [DataMember(Name = "deviceName")]
        public string DeviceName { get; }

        public AddTrustedDeviceRequest(string trustedDeviceId, string deviceName)
        {
            TrustedDeviceId = trustedDeviceId;
            DeviceName = deviceName;
        }
    }
}
