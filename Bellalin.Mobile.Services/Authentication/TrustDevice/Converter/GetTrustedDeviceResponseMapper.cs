/*
 * Wraps the deserialized trusted-device list in a successful service result. The result stores the
 * same list reference, not a copy, and null or empty lists pass through unchecked as success.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Converter
{
    public class GetTrustedDeviceResponseMapper : IRestServiceResponseMapper<List<TrustedDevice>, GetTrustedDeviceServiceResult>
    {
        public ServiceResult<GetTrustedDeviceServiceResult> Map(List<TrustedDevice> trustedDevices)
        {
            var getTrustedDeviceServiceResult = new GetTrustedDeviceServiceResult(trustedDevices);

            return new ServiceResult<GetTrustedDeviceServiceResult>(getTrustedDeviceServiceResult);
        }
    }
}
