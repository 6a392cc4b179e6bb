/*
 * Wire shape of a non-200 policy validation reply; ValidatePolicy gives the processed reply to the
 * response coordinator for conversion.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PolicyValidationResponse
    {
        [DataMember]
        public string Message { get; set; }
    }
}
