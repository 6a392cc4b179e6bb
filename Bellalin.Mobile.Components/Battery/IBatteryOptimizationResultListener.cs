/*
 * Callback pair reporting whether the user granted or denied battery optimization.
 */
namespace Bellalin.Mobile.Components.Battery
{
    public interface IBatteryOptimizationResultListener
    {
        void OnGranted();
        void OnDenied();
    }
}
