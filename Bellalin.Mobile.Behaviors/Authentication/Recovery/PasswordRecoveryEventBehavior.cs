/*
 * Turns a password-recovery link into UpdatePasswordActivationData. It reads the ActivationCode
 * and token query parameters, decodes the token as a JWT, and checks its scp claim and expiry
 * against the injected clock. Any exception yields a null code and token with both flags false.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Authentication;
using Microsoft.IdentityModel.Tokens;
using HttpUtility = System.Web.HttpUtility;

namespace Bellalin.Mobile.Behaviors.Authentication.Recovery
{
    public class PasswordRecoveryEventBehavior : IPasswordRecoveryEventBehavior
    {
        private const string ActivationCodeIdentifier = "ActivationCode";
        private const string AuthenticationTokenIdentifier = "token";
        private const string ScopesClaimIdentifier = "scp";
        private const string GenerateFactorIdentifier = "mfa_generate";
        private const string VerifyFactorIdentifier = "mfa_reset_verify";

        private readonly IDateTimeProvider _dateTimeProvider;
        
        public PasswordRecoveryEventBehavior(IDateTimeProvider dateTimeProvider)
        {
            _dateTimeProvider = dateTimeProvider;
        }

        public UpdatePasswordActivationData ProcessUrlEvent(string url)
        {
            string activationCode, tokenString;
            bool canUpdatePassword;
            bool expired = false;

            try
            {
                var uri = new Uri(url);
                var queryParams = HttpUtility.ParseQueryString(uri.Query);
                activationCode = queryParams[ActivationCodeIdentifier];
                tokenString = queryParams[AuthenticationTokenIdentifier];
                
                var token = new JwtSecurityTokenHandler();
                
                var scopeClaim = string.Empty;
                // If the string cannot be read as a JWT, scopeClaim stays empty and expired stays
                // false. The result then keeps the code and token but cannot update the password.
                if (token.CanReadToken(tokenString))
                {
                    var jwtToken = token.ReadJwtToken(tokenString);
                    // SingleOrDefault throws when more than one scp claim exists, which lands in
                    // the catch. A missing claim gives null.
                    scopeClaim = jwtToken.Claims?.SingleOrDefault(clm => clm.Type == ScopesClaimIdentifier)?.Value;

                    // Expiry is inclusive: ValidTo equal to the current UTC time already counts as
                    // expired.
                    expired = _dateTimeProvider.CurrentDateTimeUtc() >= jwtToken.ValidTo;
                }
                
                // Both names must appear as substrings of the one claim value. For example,
                // "mfa_generate mfa_reset_verify" gives true, while "mfa_generate" alone gives
                // false.
                canUpdatePassword = scopeClaim != null &&
                                    scopeClaim.Contains(GenerateFactorIdentifier) &&
                                    scopeClaim.Contains(VerifyFactorIdentifier);
            }
            catch
            {
                // Reached for a URL that new Uri rejects as well as for token failures. All four
                // outputs are reset so none is left half-filled.
                tokenString = activationCode = null;
                canUpdatePassword = expired = false;
            }

            var activationDetails = new UpdatePasswordActivationData(activationCode, tokenString, canUpdatePassword, expired);

            return activationDetails;
        }
    }
}
