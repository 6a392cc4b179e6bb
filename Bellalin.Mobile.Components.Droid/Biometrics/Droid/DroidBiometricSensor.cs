using static Bellalin.Mobile.Application.Support.Logging.Logger;
using Android.App;
using Android.Content;
using AndroidX.Biometric;

namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class DroidBiometricSensor : IBiometricSensor
    {
        /// <summary>
        /// A sensor counts as present with or without enrolled biometrics; each read queries the system again.
        /// </summary>
        public bool HardwarePresent => BiometricManager.From(Android.App.Application.Context).CanAuthenticate(BiometricManager.Authenticators.BiometricStrong) is BiometricManager.BiometricSuccess or BiometricManager.BiometricErrorNoneEnrolled;

        public BiometricSensorStatus HardwareStatus
        {
            get
            {
                // Context, BiometricManager and Authenticators documentation can be found at: 
                // https://developer.android.com/reference/kotlin/androidx/biometric/BiometricPrompt.PromptInfo.Builder#setAllowedAuthenticators(kotlin.Int)
                var context = Android.App.Application.Context;
                var biometricManager = BiometricManager.From(context);

                // This is BiometricManager.Authenticators.BIOMETRIC_STRONG
                const int authenticators = 15;

                var result = biometricManager.CanAuthenticate(authenticators);

                // Since a biometric will fall back to a device passcode
                // The device will be considered “secured” as long as one is setup
                // A passcode or biometric can be used.
                var hardwareStatus = result switch
                {
                    BiometricManager.BiometricSuccess => ((KeyguardManager)context.GetSystemService(Context.KeyguardService))
                                                         .IsDeviceSecure
                                                             ? BiometricSensorStatus.Available
                                                             : BiometricSensorStatus.NotAvailable,

                    BiometricManager.BiometricErrorNoneEnrolled => BiometricSensorStatus.NotAvailable,
                    _ => BiometricSensorStatus.NotAvailable,
                };

                Log($"Hardware Status is {hardwareStatus}");
                return hardwareStatus;
            }
        }

        public bool UserHasEnrolled
        {
            get
            {
                var biometricManager =BiometricManager.From(Android.App.Application.Context);
                // Unlike HardwareStatus, this ignores whether a device lock is set, so it can be
                // true while HardwareStatus is NotAvailable.
                var userHasEnrolled = biometricManager.CanAuthenticate(BiometricManager.Authenticators.BiometricStrong) == BiometricManager.BiometricSuccess;
                Log($"Biometrics Enrolled is {userHasEnrolled}");
                return userHasEnrolled;
            }
        }
    }
}
