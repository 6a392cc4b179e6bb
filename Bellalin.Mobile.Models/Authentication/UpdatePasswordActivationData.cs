using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Represents response object after login
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class UpdatePasswordActivationData
    {
        /// <summary>
        /// A server generated activation code, after login request need to pass this to get the correct flow.
        /// </summary>
        public string ActivationCode { get; }

        /// <summary>
        /// Authentication token that Login returns.
        /// </summary>
        public string AuthenticationToken { get; }

        /// <summary>
        /// Value indicates whether user signs in with MFA login
        /// </summary>
        public bool MfaRequired { get; }

        /// <summary>
        /// Value indicates whether current AccessToken is expired or not
        /// </summary>
        public bool AccessTokenExpired { get; }

        /// <summary>
        /// Initializes an instance of UpdatePasswordActivationData
        /// </summary>
        /// <param name="activationCode">Activation code to get user flow. E.g. Update password</param>
        public UpdatePasswordActivationData(
            string activationCode,
            string authenticationToken,
            bool mfaRequired,
            bool accessTokenExpired)
        {
            // All four values are get-only and fixed at construction; the tokens are stored as
            // passed, with no validation.
            ActivationCode = activationCode;
            AuthenticationToken = authenticationToken;
            // The two flags are independent; the type does not stop both being true.
            MfaRequired = mfaRequired;
            AccessTokenExpired = accessTokenExpired;
        }
    }
}
