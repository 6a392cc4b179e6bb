using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to represent a response from the server after an authentication attempt
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class AuthenticationResponse
    {
        /// <summary>
        /// Represents the response code of the authentication request
        /// </summary>
        [DataMember(Name="statusCode",IsRequired=true)]
        public string StatusCode { get; set; }

        /// <summary>
        /// The message associated with the response code
        /// </summary>
        [DataMember(Name="statusMsg")]
        public string StatusMsg { get; set; }
    }
}
