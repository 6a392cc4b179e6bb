/*
 * Login methods, defaulting to Unknown; Biometrics and Mfa alias Biometric and MfaCode.
 */
namespace Bellalin.Mobile.Models.Login
{
    public enum AuthenticationMethod
    {
        Unknown,
        UsernameAndPin,
        UsernameAndPassword,
        Biometric,
        MfaCode,
        SilentLogin,
        FieldAgentPassword,
        MfaPasswordReset,
        Biometrics = Biometric,
        Mfa = MfaCode
    }
}
