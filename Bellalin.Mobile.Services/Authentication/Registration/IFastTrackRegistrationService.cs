/*
 * Contract for fast-track registration: validating a fast-track code, and registering a user with
 * that code and a marketing opt-out choice. Both calls can be cancelled and return service
 * results.
 */
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Repositories.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public interface IFastTrackRegistrationService
    {
        Task<ServiceResult<FastTrackCodeValidationResult>> ValidateFastTrackCode(
            string code,
            CancellationToken token);

        Task<ServiceResult<RegistrationResult>> RegisterUser(
            RegisteredUser user,
            string code,
            bool marketingOptOut,
            CancellationToken token);
    }
}
