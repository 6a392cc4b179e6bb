/*
 * Reply carrying the raw photo ID status string, bound from the wire name photoIdvStatus rather
 * than from the property name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PhotoVerificationResponse
    {
        [DataMember(Name = "photoIdvStatus")]
        public string PhotoIdStatus { get; set; }
    }
}
