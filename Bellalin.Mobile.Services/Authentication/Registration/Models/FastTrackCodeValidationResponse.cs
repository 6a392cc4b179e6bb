/*
 * Wire shape of a fast-track code check reply; FastTrackCodeValidationResponseMapper parses its
 * raw Status text into an enum.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class FastTrackCodeValidationResponse
    {
        [DataMember]
        public string Status { get; set; }
    }
}
