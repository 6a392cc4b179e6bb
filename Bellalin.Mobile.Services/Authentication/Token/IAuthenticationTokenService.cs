/*
 * Contract for obtaining an authentication token, returned as an AuthenticationTokenResult inside
 * a service result.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.Services.Authentication.Token
{
    public interface IAuthenticationTokenService
    {
        Task<ServiceResult<AuthenticationTokenResult>> GetToken(CancellationToken cancellationToken);
    }
}
