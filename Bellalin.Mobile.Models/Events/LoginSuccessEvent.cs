/*
 * Immutable record of a login outcome: which AuthenticationMethod was used and two boolean flags.
 */
using Bellalin.Mobile.Models.Login;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LoginSuccessEvent
    {
        public AuthenticationMethod AuthenticationMethod { get; }
        public bool TrustDeviceFailed { get; }
        public bool DidUpdateBiometrics { get; }

        /// <summary>
        /// Every parameter is optional: with no arguments the method is Unknown and both
        /// TrustDeviceFailed and DidUpdateBiometrics are false.
        /// </summary>
        public LoginSuccessEvent(AuthenticationMethod authMethod = AuthenticationMethod.Unknown, bool trustDeviceFailed = false, bool didUpdateBiometrics = false)
        {
            AuthenticationMethod = authMethod;
            TrustDeviceFailed = trustDeviceFailed;
            DidUpdateBiometrics = didUpdateBiometrics;
        }
    }
}
