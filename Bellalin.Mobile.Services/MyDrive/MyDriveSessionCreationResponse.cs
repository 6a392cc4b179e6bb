/*
 * Reply carrying a signed session JWT in its single SignedJwt member, marked for data-member
 * serialization.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveSessionCreationResponse
    {
        [DataMember]
        public string SignedJwt { get; set; }
    }
}
