/*
 * Turns a deserialized token reply into a service result and keeps only the access token. The id
 * token, refresh token, token type and expiry are not carried into the result.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Token
{
    public class AuthenticationTokenResponseMapper : IRestServiceResponseMapper<AuthenticationTokenResponse, AuthenticationTokenResult>
    {
        public ServiceResult<AuthenticationTokenResult> Map(AuthenticationTokenResponse response)
        {
            Throw.IfNull(response, nameof(response));

            var accessToken = response.AccessToken;

            // A reply with a null or empty access token becomes an invalid-server-response error,
            // so a success result here always carries a non-empty token.
            if (accessToken.IsNullOrEmpty())
            {
                return new ServiceResult<AuthenticationTokenResult>(new InvalidServerResponseServiceError());
            }

            var result = new AuthenticationTokenResult(accessToken);
            return new ServiceResult<AuthenticationTokenResult>(result);
        }
    }
}
