/*
 * Provides an OAuth login service that does no network authentication. The username-based logins
 * report Success only when DeveloperMode.IfActive runs its callback, and in that case the username
 * itself is stored as a Bearer Authorization header in the shared header store. Biometric features
 * report not supported, trust-token updates and biometric disabling do nothing, and the access
 * token is never reported as expired. Every login returns an already completed task and ignores
 * the password, MFA code, device id and cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Support.Http;

namespace Bellalin.Mobile.Services.Authentication.Login
{
    public class WiremockOAuthLoginService : IOAuthLoginService
    {
        private const string AuthorizationHeaderName = "Authorization";
        private const string AuthorizationHeaderScheme = "Bearer";

        private readonly IHttpHeaderStore _httpHeaderStore;
        
        public WiremockOAuthLoginService(IHttpHeaderStore httpHeaderStore)
        {
            _httpHeaderStore = httpHeaderStore;
        }
        
        public BiometricStatus GetBiometricStatus() => BiometricStatus.NotSupported;
        
        public Task<ServiceResult<OAuthAuthenticationResult>> Login(string username,
            string password, string deviceId, CancellationToken token)
        {
            return LoginIfDeveloperModeActive(username);
        }
        
        public Task<ServiceResult<OAuthAuthenticationResult>> LoginWithMfaCode
            (string username, string mfaCode, string deviceId, CancellationToken token)
        {
            return LoginIfDeveloperModeActive(username);
        }
        
        /// <summary>
        /// This overload never consults developer mode: it always returns Unknown, ignores the
        /// timeout and never invokes the progress callback.
        /// </summary>
        public Task<ServiceResult<OAuthAuthenticationResult>> Login(string deviceId, 
            int timeoutSeconds, System.Action updateProgressToLoggingInAction)
        {
            return Task.FromResult(new ServiceResult<OAuthAuthenticationResult>(
                new OAuthAuthenticationResult(AuthenticationStatus.Unknown)));
        }
        
        public Task<ServiceResult<OAuthAuthenticationResult>> Login(string username,
            string deviceId, CancellationToken token)
        {
            return LoginIfDeveloperModeActive(username);
        }
        
        public Task<ServiceResult> EnableBiometricLogin(string refreshToken)
        {
            return Task.FromResult(new ServiceResult(new NotSupportedServiceError()));
        }
        
        public void DisableBiometricLogin()
        {
        }
        
        /// <summary>
        /// The header value is built as "Bearer &lt;token&gt;", so "abc" gives "Bearer abc", and it
        /// is added as a single-value Authorization header.
        /// </summary>
        public void StoreAuthorizationHeader(string accessToken)
        {
            var theAccessToken = $"{AuthorizationHeaderScheme} {accessToken}";
            var theHeader = new System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>(AuthorizationHeaderName, new string[] { theAccessToken });
            _httpHeaderStore.AddHeader(theHeader);
        }
        
        public void UpdateTrustToken(string trustToken)
        {
        }
        
        public bool IsAccessTokenExpired() => false;
        
        /// <summary>
        /// The status starts as Unknown and changes to Success only inside the callback, after the
        /// header is stored. Because the username is passed where a token is expected, the stored
        /// header becomes "Bearer &lt;username&gt;".
        /// </summary>
        private Task<ServiceResult<OAuthAuthenticationResult>> LoginIfDeveloperModeActive(string username)
        {
            var toReturn = AuthenticationStatus.Unknown;
            DeveloperMode.IfActive(() =>
            {
                StoreAuthorizationHeader(username);
                toReturn = AuthenticationStatus.Success;
            });
            
            return Task.FromResult(new ServiceResult<OAuthAuthenticationResult>(
                new OAuthAuthenticationResult(toReturn)));
        }
    }
}
