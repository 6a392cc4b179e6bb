/*
 * Contract for changing a user's MFA preference. The call sends the chosen preference, a contact
 * detail and an access token, and it can be cancelled.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Account.Models;

namespace Bellalin.Mobile.Services.Authentication.Account
{
    public interface ISecurityAccountService
    {
        Task<ServiceResult<UpdateMfaPreferenceResult>> UpdateMfaPreference(
            MfaPreference preference,
            string contactDetail,
            string accessToken,
            CancellationToken cancellationToken);
    }
}
