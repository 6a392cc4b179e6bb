/*
 * Wire shape of a registration reply: a Message text and an externalReference value, which has a
 * matching field in RegistrationResult.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class RegistrationResponse
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember(Name = "externalReference")]
        public string ExternalReference { get; set; }
    }
}
