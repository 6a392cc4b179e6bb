/*
 * Contract for turning authentication statuses, user update errors, customer retrieval error
 * statuses and service errors into a single LoginProcessError value.
 */
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Models.User;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Models;

namespace Bellalin.Mobile.Behaviors.Authentication.Login.Converter
{
    public interface ILoginProcessErrorConverter
    {
        LoginProcessError Convert(AuthenticationStatus authenticationStatus);

        LoginProcessError Convert(UpdateUserError updateUserError);

        LoginProcessError Convert(ErrorStatus errorStatus);

        LoginProcessError Convert(ServiceError serviceError);
    }
}
