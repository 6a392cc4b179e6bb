/*
 * Wraps a session creation reply in a successful service result, copying SignedJwt into
 * SignedSessionJwt.
 */
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.MyDrive
{
    public class MyDriveSessionCreationResponseMapper : IRestServiceResponseMapper<MyDriveSessionCreationResponse, MyDriveSessionCreationResult>
    {
        /// <summary>
        /// The reply is read directly, so it must not be null.
        /// </summary>
        public ServiceResult<MyDriveSessionCreationResult> Map(MyDriveSessionCreationResponse response) =>
            new ServiceResult<MyDriveSessionCreationResult>(new MyDriveSessionCreationResult
            {
                SignedSessionJwt = response.SignedJwt
            });
    }
}
