/*
 * Turns AndroidX biometric prompt callbacks into events on the application event bus. A recognized
 * biometric publishes BiometricSucceededEvent, a rejected attempt publishes BiometricFailedEvent,
 * and an error publishes BiometricErrorEvent with a mapped BiometricError and the system message.
 * The only state is the publisher passed in at construction. Each override runs the base
 * implementation before publishing.
 */
using System;
using Bellalin.Mobile.Application.Support.Bus.Publisher;

namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class BiometricAuthenticationCallbackHandler : AndroidX.Biometric.BiometricPrompt.AuthenticationCallback
    {
        private readonly IEventBusPublisher _eventPublisher;

        /// <summary>
        /// The publisher must be non-null for success and failure callbacks, which call it without
        /// a null check and would throw otherwise.
        /// </summary>
        public BiometricAuthenticationCallbackHandler(IEventBusPublisher eventPublisher)
        {
            _eventPublisher = eventPublisher;
        }

        public override void OnAuthenticationSucceeded(AndroidX.Biometric.BiometricPrompt.AuthenticationResult result)
        {
            base.OnAuthenticationSucceeded(result);
            _eventPublisher.PublishEvent(new BiometricSucceededEvent());
        }

        public override void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString)
        {
            base.OnAuthenticationError(errorCode, errString);

            // The raw int is cast to the framework enum so it can be matched. Any code not listed
            // below, including values with no named member, becomes BiometricError.Unknown; for
            // example Lockout becomes LockedOut.
            var frameworkErrorCode = (Android.Hardware.Biometrics.BiometricErrorCode)errorCode;

            var biometricError = frameworkErrorCode switch
            {
                Android.Hardware.Biometrics.BiometricErrorCode.Canceled => BiometricError.Canceled,
                Android.Hardware.Biometrics.BiometricErrorCode.HwNotPresent => BiometricError.HardwareNotPresent,
                Android.Hardware.Biometrics.BiometricErrorCode.HwUnavailable => BiometricError.HardwareUnavailable,
                Android.Hardware.Biometrics.BiometricErrorCode.Lockout => BiometricError.LockedOut,
                Android.Hardware.Biometrics.BiometricErrorCode.LockoutPermanent => BiometricError.LockedOutPermanent,
                Android.Hardware.Biometrics.BiometricErrorCode.NoBiometrics => BiometricError.NotEnrolled,
                Android.Hardware.Biometrics.BiometricErrorCode.NoSpace => BiometricError.NoSpace,
                Android.Hardware.Biometrics.BiometricErrorCode.Timeout => BiometricError.Timeout,
                Android.Hardware.Biometrics.BiometricErrorCode.UnableToProcess => BiometricError.UnableToProcess,
                Android.Hardware.Biometrics.BiometricErrorCode.UserCanceled => BiometricError.UserCanceled,
                Android.Hardware.Biometrics.BiometricErrorCode.Vendor => BiometricError.VendorDefinedError,
                _ => BiometricError.Unknown,
            };

            // Convert.ToString gives an empty string when errString is null, so the event message
            // is never null.
            _eventPublisher?.PublishEvent(new BiometricErrorEvent(biometricError, Convert.ToString(errString)));
        }

        /// <summary>
        /// AndroidX calls this for a biometric that was read but not recognized, while the prompt
        /// stays open.
        /// </summary>
        public override void OnAuthenticationFailed()
        {
            base.OnAuthenticationFailed();
            _eventPublisher.PublishEvent(new BiometricFailedEvent());
        }
    }
}
