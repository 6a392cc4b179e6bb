using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract that represents the response from a <see cref="CustomerValidationRequest"/>
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class CustomerValidationResponse
    {
        /// <summary>
        /// Describes the outcome of the validation request
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
