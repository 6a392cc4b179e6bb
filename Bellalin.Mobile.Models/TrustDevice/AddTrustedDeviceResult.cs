/*
 * Carries the trust token returned when a device is added as trusted. The token stays settable
 * after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.TrustDevice
{
    [ExcludeFromCodeCoverage]
    public sealed class AddTrustedDeviceResult
    {
        public string TrustToken { get; set; }

        public AddTrustedDeviceResult(string trustToken)
        {
            TrustToken = trustToken;
        }
    }
}
