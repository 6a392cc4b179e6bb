namespace Bellalin.Mobile.Components.Battery
{
    /// <summary>
    /// Android battery optimisation checks and the flow to change the setting.
    /// </summary>
    public interface IBatteryOptimizationComponent
    {
        /// <summary>
        /// Check to determine whether battery optimization is required (Android only)
        /// </summary>
        /// <returns>True if battery optimization is required</returns>
        bool IsOptimized();

        /// <summary>
        /// Instantiate the dialogs required to open the battery optimization page
        /// </summary>
        void StartOptimizationJourney(IBatteryOptimizationResultListener batteryOptimizationResultListener);

    }
}
