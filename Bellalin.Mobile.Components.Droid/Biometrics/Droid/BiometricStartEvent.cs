/*
 * Bundles the four objects used to start an AndroidX biometric prompt: crypto object, cancellation
 * signal, executor and callback handler. Each is set once in the constructor and exposed
 * read-only. Nothing here starts authentication itself.
 */
using AndroidX.Biometric;
using Java.Util.Concurrent;
using Android.OS;

namespace Bellalin.Mobile.Components.Biometrics.Droid
{
    public class BiometricStartEvent
    {
        public BiometricPrompt.CryptoObject CryptoObject { get; }

        public CancellationSignal CancellationSignal { get; }

        public IExecutorService Executor { get; }

        /// <summary>
        /// Results of the prompt reach the event bus through this handler's callbacks.
        /// </summary>
        public BiometricAuthenticationCallbackHandler CallbackHandler { get; }

        public BiometricStartEvent(BiometricPrompt.CryptoObject cryptoObject,
            CancellationSignal cancellationSignal,
            IExecutorService executor,
            BiometricAuthenticationCallbackHandler callbackHandler)
        {
            CryptoObject = cryptoObject;
            CancellationSignal = cancellationSignal;
            Executor = executor;
            CallbackHandler = callbackHandler;
        }
    }
}
