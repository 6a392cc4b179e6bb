/*
 * Turns a deserialized activation reply into a successful service result by copying its activation
 * ID.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.MyDrive
{
    public class MyDriveActivationResponseMapper : IRestServiceResponseMapper<MyDriveActivationResponse, MyDriveActivationServiceResult>
    {
        public ServiceResult<MyDriveActivationServiceResult> Map(MyDriveActivationResponse response)
        {
            // A null reply stops here through Throw.IfNull instead of becoming a result with no
            // ID.
            Throw.IfNull(response, nameof(response));

            return new ServiceResult<MyDriveActivationServiceResult>(new MyDriveActivationServiceResult
            {
                ActivationId = response.ActivationId
            });
        }
    }
}
