/*
 * Maps an OAuth authentication response to a service result: success with the refresh token when
 * one is present, otherwise a status derived from the error code.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Converter
{
    public class OAuthAuthenticationResponseMapper : IRestServiceResponseMapper<OAuthAuthenticationResponse, OAuthAuthenticationResult>
    {
        public ServiceResult<OAuthAuthenticationResult> Map(OAuthAuthenticationResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // A non-null refresh token decides the outcome even if ErrorCode is also set, because
            // ErrorCode is read only when the token is null.
            return response.RefreshToken != null
                ? new ServiceResult<OAuthAuthenticationResult>(new OAuthAuthenticationResult(AuthenticationStatus.Success, response.RefreshToken, false))
                : new ServiceResult<OAuthAuthenticationResult>(new OAuthAuthenticationResult(ResponseCodes.ToStatus(response.ErrorCode)));
        }
    }
}
