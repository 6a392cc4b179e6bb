/*
 * Holds the trust token from device registration. Unlike the request models, the token stays
 * settable after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Models
{
    [ExcludeFromCodeCoverage]
    public class AddTrustedDeviceServiceResult
    {
        public string TrustToken { get; set; }

        public AddTrustedDeviceServiceResult(string trustToken)
        {
            TrustToken = trustToken;
        }
    }
}
