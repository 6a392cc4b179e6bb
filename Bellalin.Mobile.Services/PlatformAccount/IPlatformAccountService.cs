using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.PlatformAccount.Model;

namespace Bellalin.Mobile.Services.PlatformAccount
{
    /// <summary>
    /// Fetches a platform account by its number.
    /// </summary>
    public interface IPlatformAccountService
    {
        Task<ServiceResult<PlatformAccountResult>> GetPlatformAccountAsync(string policyNumber, CancellationToken cancellationToken);
    }
}
