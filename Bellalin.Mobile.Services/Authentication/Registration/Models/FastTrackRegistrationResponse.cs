/*
 * Wire shape of a fast-track registration reply, carrying a single Status string with no parsing
 * applied here.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class FastTrackRegistrationResponse
    {
        [DataMember]
        public string Status { get; set; }
    }
}
