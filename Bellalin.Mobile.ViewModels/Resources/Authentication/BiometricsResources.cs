/*
 * Implements IBiometricsResources by passing each property straight through to the
 * BiometricsStringResources member of the same name. Nothing is stored, so each value is read
 * again on every access and instances hold no state.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Texts of the biometric login set-up and settings.
    /// </summary>
    public class BiometricsResources : IBiometricsResources
    {
        public string ImageName => BiometricsStringResources.ImageName;

        public string HeaderText => BiometricsStringResources.HeaderText;

        public string SubHeaderToggleText => BiometricsStringResources.SubHeaderToggleText;

        public string SubHeaderText => BiometricsStringResources.SubHeaderText;

        public string InformationText => BiometricsStringResources.InformationText;

        /// <summary>
        /// Enable and disable texts are kept as separate entries; this class picks neither.
        /// </summary>
        public string EnableButtonText => BiometricsStringResources.EnableButtonText;

        public string DisableButtonText => BiometricsStringResources.DisableButtonText;

        public string MethodTitle => BiometricsStringResources.MethodTitle;

        public string Method => BiometricsStringResources.Method;

        public string TagName => BiometricsStringResources.TagName;

        /// <summary>
        /// The disabled and set-up-altered messages are likewise plain reads, and deciding when
        /// each one is shown lies with the caller.
        /// </summary>
        public string BiometricsDisabledMessage => BiometricsStringResources.BiometricsDisabledMessage;

        public string BiometricsSetupAlteredMessage => BiometricsStringResources.BiometricsSetupAlteredMessage;

        public string SetupBiometricsNotNowButton => BiometricsStringResources.SetupBiometricsNotNowButton;

        public string SetupBiometricsTitle => BiometricsStringResources.SetupBiometricsTitle;

        public string MethodSetupBiometricsName => BiometricsStringResources.MethodSetupBiometricsName;
    }
}
