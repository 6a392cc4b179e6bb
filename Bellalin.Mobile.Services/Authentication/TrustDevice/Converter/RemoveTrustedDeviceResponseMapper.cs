/*
 * Turns a delete reply into a result whose Status is true only for 204 No Content. Any other code,
 * including 200 OK, still produces a successful service result with Status false, so callers must
 * read Status rather than only checking for an error.
 */
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Converter
{
    public class RemoveTrustedDeviceResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, RemoveTrustedDeviceServiceResult>
    {
        public ServiceResult<RemoveTrustedDeviceServiceResult> Map(HttpResponseMessage response)
        {
            bool status = (response.StatusCode == HttpStatusCode.NoContent);

            var removeTrustedDeviceServiceResult = new RemoveTrustedDeviceServiceResult(status);

            return new ServiceResult<RemoveTrustedDeviceServiceResult>(removeTrustedDeviceServiceResult);
        }
    }
}
