/*
 * Reply body for device registration. The member name defaults to the property name, because
 * DataMember sets none.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Models
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class AddTrustedDeviceResponse
    {
       
        [DataMember]
        public string TrustToken { get; set; }
    }
}
