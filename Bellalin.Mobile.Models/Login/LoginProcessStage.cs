/*
 * Login progress stages, numbered in declaration order from Unknown at zero.
 */
namespace Bellalin.Mobile.Models.Login
{
    public enum LoginProcessStage
    {
        Unknown,
        LoggingIn,
        LoggingInUsingBiometrics,
        Registering,
        GettingCustomerProfile,
        UpdatingUserDetails,
        VerifyingMfaCode,
        VerifyingBiometricSignature
    }
}
