/*
 * Empty marker event, published when biometric authentication succeeds.
 */
namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class BiometricSucceededEvent
    {
        public BiometricSucceededEvent()
        {
        }
    }
}
