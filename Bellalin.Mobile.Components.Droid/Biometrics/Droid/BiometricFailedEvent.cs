/*
 * Empty marker event, published when a biometric is not recognized.
 */
namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class BiometricFailedEvent
    {
        public BiometricFailedEvent()
        {
        }
    }
}
