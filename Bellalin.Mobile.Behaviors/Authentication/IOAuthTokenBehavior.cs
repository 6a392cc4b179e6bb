/*
 * Contract for revoking a token for a given device, returning a bool result.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication
{
    public interface IOAuthTokenBehavior
    {
        Task<bool> RevokeToken(string deviceId, string token);
    }
}
