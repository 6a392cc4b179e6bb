/*
 * Contract for OAuth sign-in by password, by MFA code, by biometrics or after an MFA password
 * reset. It also covers reading biometric status, reporting a biometric lockout, and enabling or
 * disabling biometric login.
 */
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Services.Authentication.Models;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication
{
    public interface IOAuthAccountBehavior
    {
        Task<OAuthAuthenticationResult> UserLogin(string username, string password);

        Task<OAuthAuthenticationResult> UserLoginWithMfaCode(string mfaCode, bool trustDevice);

        Task<OAuthAuthenticationResult> UserLoginBiometrics();

        Task<OAuthAuthenticationResult> UserLoginAfterMfaPasswordReset(string username);

        void BiometricsReportLockedOutError();

        BiometricStatus GetBiometricsStatus();

        Task<bool> ShouldRequestBiometricsPreference();

        Task EnableBiometrics(string refreshToken);

        Task DisableBiometrics(bool clearUserPreference = true);
    }
}
