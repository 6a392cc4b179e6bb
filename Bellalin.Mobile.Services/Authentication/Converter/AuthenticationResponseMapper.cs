/*
 * Maps an authentication response to a service result whose status comes only from the response's
 * status code.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Converter
{
    public class AuthenticationResponseMapper : IRestServiceResponseMapper<AuthenticationResponse, AuthenticationResult>
    {
        public ServiceResult<AuthenticationResult> Map(AuthenticationResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // No other field of the response is read; the status code is turned into an
            // authentication status by ResponseCodes.ToStatus.
            return new ServiceResult<AuthenticationResult>(new AuthenticationResult(ResponseCodes.ToStatus(response.StatusCode)));
        }
    }
}
