/*
 * Immutable holder of the PKCE code verifier and code challenge plus the state value used for an
 * OpenID Connect authorization request.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Crypto
{
    [ExcludeFromCodeCoverage]
    public sealed class OidcCryptoParameters
    {
        public string CodeVerifier { get; }
        public string CodeChallenge { get; }
        public string State { get; }

        public OidcCryptoParameters(string codeVerifier, string codeChallenge, string state)
        {
            CodeVerifier = codeVerifier;
            CodeChallenge = codeChallenge;
            State = state;
        }
    }
}
