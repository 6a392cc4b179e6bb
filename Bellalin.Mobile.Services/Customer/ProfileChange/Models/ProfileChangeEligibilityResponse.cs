/*
 * Data contract for the eligibility reply, whose only member describes the address change and its
 * channel.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.ProfileChange.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class ProfileChangeEligibilityResponse
    {
        [DataMember]
        public ChangeModel AddressChange { get; set; }
    }
}
