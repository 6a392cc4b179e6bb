/*
 * Request body for session creation, carrying the caller's unsigned JWT under the required
 * unsignedJwt member name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveToken
    {
        [DataMember(Name = "unsignedJwt", IsRequired = true)]
        public string UnsignedJwt { get; }

        public MyDriveToken(string token)
        {
            UnsignedJwt = token;
        }
    }
}
