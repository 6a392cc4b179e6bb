namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// A device permission that trip recording needs.
    /// </summary>
    public enum MyDrivePermission
    {
        Location,
        ForegroundLocation,
        BackgroundLocation,
        ActivityRecognition,
        ActivityDetection,
        MotionAndFitness,
        Notifications,
        NotificationForeground,
        NotificationBackground,
        Phone,
        PhoneState,
        ReadPhoneState
    }
}
