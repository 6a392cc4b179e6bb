namespace Bellalin.Mobile.Components.Biometrics
{
    /// <summary>
    /// Order matters: SecureStorage compares against these values.
    /// </summary>
    public enum BiometricSensorStatus
    {
        NotAvailable, // Permission is not granted tp use, device has no hardware or no user enrolled
        CurrentlyUnavailable, // Hardware is present but is temporalily locked
        Available // App can use fingerprint to access biometric protected data or functionality
    }

    public interface IBiometricSensor
    {
        /// <summary>
        /// Check to see if biometric hardware is present in device
        /// </summary>
        bool HardwarePresent { get; } // checks to see if hardware is present in device - on ios always returns true if OS is new enough - checks API level and hardware

        /// <summary>
        /// Check to see if biometric hardware is present and that user has stored biometry data in device.
        /// NOTE: On android call triggers requesting permission to use
        /// </summary>
        BiometricSensorStatus HardwareStatus { get; }

        /// <summary>
        /// Details whether user has set biometric data on device
        /// </summary>
        bool UserHasEnrolled { get; }
    }
}
