/*
 * Contract for registering a RegisteredUser, returning a RegistrationResult in a service result;
 * the call can be cancelled through the token.
 */
using Bellalin.Mobile.Services.Authentication.Registration.Models;
using Bellalin.Mobile.Repositories.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public interface IUserRegistrationService
    {
        Task<ServiceResult<RegistrationResult>> RegisterUser(
            RegisteredUser user, 
            CancellationToken cancellationToken);
    }
}
