/*
 * Contract for revoking a device's refresh token, with a boolean result that reports the outcome.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Logout
{
    public interface IOAuthTokenService
    {
        Task<bool> RevokeToken(
            string deviceId,
            string refreshToken,
            CancellationToken cancellationToken);
    }
}
