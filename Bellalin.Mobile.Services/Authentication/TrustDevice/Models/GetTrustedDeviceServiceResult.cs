/*
 * Holds the trusted-device list through an interface reference to the very list passed in. Later
 * changes to that list show through here.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.TrustDevice;


namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class GetTrustedDeviceServiceResult
    {
        public IList<TrustedDevice> TrustedDevices { get; }

        public GetTrustedDeviceServiceResult(IList<TrustedDevice> trustedDevices)
        {
            TrustedDevices = trustedDevices;
        }
    }
}
