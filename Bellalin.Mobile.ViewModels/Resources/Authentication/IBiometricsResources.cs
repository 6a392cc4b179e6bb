/*
 * Strings for the biometrics screens: image name, headers and sub-headers, information text,
 * enable and disable buttons, a method title, method and tag name, messages for disabled or
 * altered biometrics, and setup prompt text.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IBiometricsResources
    {
        string ImageName { get; }
        string HeaderText { get; }
        string SubHeaderToggleText { get; }
        string SubHeaderText { get; }
        string InformationText { get; }
        string EnableButtonText { get; }
        string DisableButtonText { get; }
        string MethodTitle { get; }
        string Method { get; }
        string TagName { get; }
        string BiometricsDisabledMessage { get; }
        string BiometricsSetupAlteredMessage { get; }

        string SetupBiometricsNotNowButton { get; }
        string SetupBiometricsTitle { get; }
        string MethodSetupBiometricsName { get; }
    }
}
