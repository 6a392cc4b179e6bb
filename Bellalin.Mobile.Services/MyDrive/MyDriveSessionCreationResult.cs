/*
 * Session creation outcome for callers, holding the signed session JWT from the reply.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveSessionCreationResult
    {
        public string SignedSessionJwt { get; set; }
    }
}
