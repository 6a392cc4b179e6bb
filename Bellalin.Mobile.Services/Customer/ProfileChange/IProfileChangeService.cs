using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Services.Customer.ProfileChange.Models;

namespace Bellalin.Mobile.Services.Customer.ProfileChange
{
    /// <summary>
    /// Reads whether the profile may be changed, and sends address changes.
    /// </summary>
    public interface IProfileChangeService
    {
        Task<ServiceResult<ProfileChangeEligibilityResult>> GetProfileChangeEligibilityAsync(CancellationToken cancellationToken, bool useCached = true);

        Task<ServiceResult> UpdateAddressAsync(ChangeAddress changeAddress, CancellationToken cancellationToken);
    }
}
