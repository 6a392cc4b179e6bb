/*
 * Wraps the list of trusted devices returned by a lookup.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.TrustDevice
{
    [ExcludeFromCodeCoverage]
    public sealed class GetTrustedDeviceResult
    {
        /// <summary>
        /// The list is stored by reference without copying or a null check, so it may be null or
        /// empty.
        /// </summary>
        public GetTrustedDeviceResult(IList<TrustedDevice> trustedDevices)
        {
            TrustedDevices = trustedDevices;
        }

        public IList<TrustedDevice> TrustedDevices { get; }
    }
}
