/*
 * Contract for OAuth login and the biometric and token state around it. Login has three overloads:
 * one with username and password, one with the username alone, and one with only the device id, a
 * timeout in seconds and an Action parameter named for updating progress to logging in.
 * LoginWithMfaCode takes an MFA code in place of the password, and enabling biometric login takes
 * a refresh token.
 */
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Services.Authentication.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Login
{
    public interface IOAuthLoginService
    {
        BiometricStatus GetBiometricStatus();

        Task<ServiceResult<OAuthAuthenticationResult>> Login(
            string username,
            string password,
            string deviceId,
            CancellationToken token);

        Task<ServiceResult<OAuthAuthenticationResult>> LoginWithMfaCode(
            string username,
            string mfaCode,
            string deviceId,
            CancellationToken token);

        Task<ServiceResult<OAuthAuthenticationResult>> Login(
            string deviceId,
            int timeoutSeconds,
            Action updateProgressToLoggingInAction);

        Task<ServiceResult<OAuthAuthenticationResult>> Login(
            string username,
            string deviceId,
            CancellationToken token);

        Task<ServiceResult> EnableBiometricLogin(string refreshToken);

        void DisableBiometricLogin();        

        bool IsAccessTokenExpired();

        void StoreAuthorizationHeader(string accessToken);
    }
}
