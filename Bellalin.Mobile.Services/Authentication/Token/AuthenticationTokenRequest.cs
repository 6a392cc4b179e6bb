/*
 * Immutable request body carrying one access definition string. It is serialized under the
 * data-contract member name "accessdef", which is marked required.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Bellalin.Mobile.Services.Authentication.Token
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class AuthenticationTokenRequest
    {
        [DataMember(Name = "accessdef", IsRequired = true)]
        public string AccessDefinition { get; }

        public AuthenticationTokenRequest(string accessDefinition)
        {
            AccessDefinition = accessDefinition;
        }
    }
}
