using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract that represents the response from a <see cref="GuestRegistrationRequest"/>
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class GuestRegistrationResponse
    {
        /// <summary>
        /// Describes the outcome of the registration
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
