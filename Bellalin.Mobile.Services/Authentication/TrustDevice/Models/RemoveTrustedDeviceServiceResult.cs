/*
 * Holds whether a device removal succeeded. RemoveTrustedDeviceResponseMapper sets it to true only
 * for a 204 reply.
 */
using System.Diagnostics.CodeAnalysis;


namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class RemoveTrustedDeviceServiceResult
    {
        public bool Status { get; set; }

        public RemoveTrustedDeviceServiceResult(bool status)
        {
            Status = status;
        }
    }
}
