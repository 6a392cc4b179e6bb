/*
 * Journey kinds covering the activation routes, deactivation, login and password reset; an unset
 * value defaults to Unknown.
 */
namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    public enum MfaJourneyType
    {
        Unknown,
        ActivationViaLoginPrompt,
        ActivationViaSecuritySettings,
        ActivationViaDpaUnlock,
        DeactivationViaSecuritySettings,
        Login,
        ResetPassword
    }
}
