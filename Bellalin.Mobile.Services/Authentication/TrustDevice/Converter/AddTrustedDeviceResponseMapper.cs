/*
 * Wraps the trust token from a device-registration reply in a successful service result. The token
 * is not checked, so a null or empty token still yields success, and a null response throws on
 * property access.
 */
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Converter
{
    public class AddTrustedDeviceResponseMapper : IRestServiceResponseMapper<AddTrustedDeviceResponse, AddTrustedDeviceServiceResult>
    {
        public ServiceResult<AddTrustedDeviceServiceResult> Map(AddTrustedDeviceResponse response)
        {
            var addTrustedDeviceServiceResult = new AddTrustedDeviceServiceResult(response.TrustToken);

            return new ServiceResult<AddTrustedDeviceServiceResult>(addTrustedDeviceServiceResult);
        }
    }
}
