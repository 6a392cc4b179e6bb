/*
 * Turns a deserialized vehicle lookup response into a ServiceResult holding a VehicleLookupResult
 * built from the response's Vehicles collection, after Throw.IfNull rejects a null response.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Services.Motor.VehicleLookup
{
    public class VehicleLookupResponseMapper : IRestServiceResponseMapper<VehicleLookupResponse, VehicleLookupResult>
    {
        public ServiceResult<VehicleLookupResult> Map(VehicleLookupResponse response)
        {
            Throw.IfNull(response, "response");

            return new ServiceResult<VehicleLookupResult>(new VehicleLookupResult(response.Vehicles));
        }
    }
}
