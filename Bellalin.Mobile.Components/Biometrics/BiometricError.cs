namespace Bellalin.Mobile.Components.Biometrics
{
    /// <summary>
    /// Why a biometric prompt ended without success, in the app's own terms.
    /// </summary>
    public enum BiometricError
    {
        Unknown,
        Canceled,
        UserCanceled,
        HardwareNotPresent,
        HardwareUnavailable,
        LockedOut,
        LockedOutPermanent,
        NotEnrolled,
        NoSpace,
        Timeout,
        UnableToProcess,
        KeyInvalidated,
        VendorDefinedError
    }
}
