/*
 * OAuth grant types. The StringEnumConverter and the EnumMember values make Json.NET write them as
 * "password", "refresh_token" and "mfa_password".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OAuthGrantType
    {
        [EnumMember(Value = "password")]
        Password,

        [EnumMember(Value = "refresh_token")]
        RefreshToken,

        [EnumMember(Value = "mfa_password")]
        MfaPassword
    }
}
