using static Bellalin.Mobile.Application.Support.Logging.Logger;
using Android.App;
using Android.Content;
using AndroidX.Biometric;

namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class DroidBiometricSensor : IBiometricSensor
    {
        /// <summary>
        /// Present and Enrolled both count as hardware present; each read queries the system again.
        /// </summary>
        public bool HardwarePresent => HardwareStatus != BiometricSensorStatus.NotPresent;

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
                                                             ? BiometricSensorStatus.Enrolled
                                                             : BiometricSensorStatus.Present,

                    BiometricManager.BiometricErrorNoneEnrolled => BiometricSensorStatus.Present,
                    _ => BiometricSensorStatus.NotPresent,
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
                // true while HardwareStatus is Present.
                var userHasEnrolled = biometricManager.CanAuthenticate(BiometricManager.Authenticators.BiometricStrong) == BiometricManager.BiometricSuccess;
                Log($"Biometrics Enrolled is {userHasEnrolled}");
                return userHasEnrolled;
            }
        }
    }
}
