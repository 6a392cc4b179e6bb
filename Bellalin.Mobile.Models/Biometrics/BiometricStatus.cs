/*
 * Lists biometric availability states; the trailing aliases map several names onto Active,
 * Configurable and SecurityStorageLockOut.
 */
namespace Bellalin.Mobile.Models.Biometrics
{
    /// <summary>
    /// NotAvailableOnDevice is first and serves as the default value.
    /// </summary>
    public enum BiometricStatus
    {
        NotAvailableOnDevice,
        NotConfiguredForUse,
        ConfiguredButUnavailable,
        AvailableAndConfigured,
        BiometricsLocked,
        Active,
        Configurable,
        FailedConfiguration,
        NotAvailable,
        NotSupported,
        Ready,
        SecurityStorageLockOut,
        Unavailable,
        UnknownError,
        /// <summary>
        /// Enabled and Available both equal Active (value 5), so code cannot tell them apart once
        /// stored.
        /// </summary>
        Enabled = Active,
        Available = Active,
        UnavailableDisabled = Configurable,
        UnavailableLockedOut = SecurityStorageLockOut,
    }
}
