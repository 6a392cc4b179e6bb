/*
 * Permission and setting prerequisites, defaulting to None.
 */
namespace Bellalin.Mobile.Models.MyDrive
{
    public enum MyDrivePrerequisite
    {
        None,
        ActivityRecognition,
        BatteryOptimization,
        Location,
        LocationAlways,
        MotionAndFitness,
        Notifications,
        PhoneState,
        NotificationBackground,
        NotificationForeground,
        /// <summary>
        /// Aliases: BackgroundLocation equals LocationAlways, ForegroundLocation equals Location,
        /// and Phone equals PhoneState.
        /// </summary>
        BackgroundLocation = LocationAlways,
        ForegroundLocation = Location,
        Phone = PhoneState
    }
}
