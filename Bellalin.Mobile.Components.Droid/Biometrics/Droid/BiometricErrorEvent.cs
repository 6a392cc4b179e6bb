/*
 * Immutable payload pairing the mapped BiometricError with the platform's error message, both set
 * once in the constructor.
 */
namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class BiometricErrorEvent
    {
        public BiometricError ErrorCode { get; }

        public string ErrorMessage { get; }

        public BiometricErrorEvent(BiometricError errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }
}
