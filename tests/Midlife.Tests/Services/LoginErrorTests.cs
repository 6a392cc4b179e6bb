/*
 * Checks that the container's login error converter maps the authentication status for wrong
 * credentials to InvalidCredentials and the one for a locked account to AccountLocked.
 */
using Bellalin.Mobile.Behaviors.Authentication.Login.Converter;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Services.Authentication.Models;
using Xunit;

namespace Midlife.Tests.Services
{
    public class LoginErrorTests
    {
        [Fact]
        public void AWrongUsernameOrPasswordIsReportedAsInvalidCredentialsAndALockedAccountAsLocked()
        {
            // Only the converter is used here, and the address just completes the configuration.
            var converter = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration("http://127.0.0.1:9/"))
                .Resolve<ILoginProcessErrorConverter>();

            Assert.Equal(LoginProcessError.InvalidCredentials, converter.Convert(AuthenticationStatus.InvalidCredentials));
            Assert.Equal(LoginProcessError.AccountLocked, converter.Convert(AuthenticationStatus.AccountLocked));
        }
    }
}
