/*
 * Manages AES keys in the Android key store, checking, creating, fetching and deleting them by
 * alias. A fetch without biometrics completes at once. The biometric path builds a wrap-mode
 * cipher on a key named after the package, publishes a BiometricStartEvent and leaves the returned
 * task pending until a success or error event arrives on the event bus. The pending request lives
 * in _keyName and _createKeyTaskCompletionSource, so only one biometric fetch is tracked at a
 * time, and a new GetKey call replaces both fields. Every key store access loads the store afresh.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Security.Keystore;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Biometrics;
using Bellalin.Mobile.Components.Biometrics.Droid;
using Bellalin.Mobile.Components.Crypto.Key;
using Java.IO;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Java.Security;
using Java.Security.Cert;
using Java.Util.Concurrent;
using static AndroidX.Biometric.BiometricPrompt;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;

namespace Bellalin.Mobile.Components.Crypto.Droid.Key
{
    public class DroidSecureKeyRepository : IDroidSecureKeyRepository, ISecureKeyRepository
    {
        /// <summary>
        /// Alias to look up once a biometric success event arrives; cleared after each outcome.
        /// </summary>
        private string _keyName;
        /// <summary>
        /// Completion source for the GetKey task now in flight; it is null between requests, so a
        /// late event does nothing.
        /// </summary>
        private TaskCompletionSource<IKey> _createKeyTaskCompletionSource;
        /// <summary>
        /// Subscriptions are made for each biometric request and disposed by whichever handler runs
        /// first.
        /// </summary>
        private IDisposable _biometricSuccessSubscriptionToken;
        private IDisposable _biometricErrorSubscriptionToken;
        private readonly IEventBus _eventBus;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly CryptoConfiguration _cryptoConfig;
        private const string KeyStoreType = "AndroidKeyStore";

        public DroidSecureKeyRepository(IEventBus eventBus, IEventBusPublisher eventPublisher, CryptoConfiguration cryptoConfig)
        {
            _eventBus = eventBus;
            _eventPublisher = eventPublisher;
            _cryptoConfig = cryptoConfig;
        }

        /// <inheritdoc />
        public bool IsKeyAvailable(string keyName)
        {
            Throw.IfNullOrEmpty(keyName, nameof(keyName));

            var keyStore = KeyStore.GetInstance(KeyStoreType);
            // A Java KeyStore must be loaded before use, and the Android key store takes null as
            // its load parameter.
            keyStore.Load(null);

            return keyStore.ContainsAlias(keyName);
        }

        /// <inheritdoc />
        public IKey CreateKey(string keyName, KeySecurityLevel securityLevel)
        {
            Throw.IfNullOrEmpty(keyName, nameof(keyName));

            // Only AES-256 configurations can create keys; any other algorithm setting throws
            // before the key store is touched.
            if (_cryptoConfig.Algorithm != CryptoAlgorithm.Aes256)
            {
                throw new ArgumentException($"Unsupported crypto algorithm: {_cryptoConfig.Algorithm}");
            }

            IKey key;
            try
            {
                var keyStore = KeyStore.GetInstance(KeyStoreType);
                keyStore.Load(null);

                var keyGenerator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KeyStoreType);
                keyGenerator.Init(CreateKeyGenSpec(keyName, securityLevel));
                // The key store keeps the generated key under keyName, so IsKeyAvailable reports
                // true for it afterwards.
                key = keyGenerator.GenerateKey();
            }
            catch (Exception ex) when (ex is KeyStoreException ||
                                       ex is IOException ||
                                       ex is NoSuchAlgorithmException ||
                                       ex is CertificateException ||
                                       ex is InvalidAlgorithmParameterException)
            {
                // Key store failures reach callers as KeyRepositoryException with the original as
                // the inner exception; other exception types pass through unwrapped.
                throw new KeyRepositoryException("Failed to create key", ex);
            }

            return key;
        }

        /// <inheritdoc />
        public Task<IKey> GetKey(string keyName, KeySecurityLevel securityLevel)
        {
            Throw.IfNullOrEmpty(keyName, nameof(keyName));

            _keyName = keyName;
            _createKeyTaskCompletionSource = new TaskCompletionSource<IKey>();

            if (securityLevel == KeySecurityLevel.Biometrics)
            {
                try
                {
                    // callback must not be null or biometric flow will blow up
                    var cryptoObject = new CryptoObject(CreateCipher());
                    var cancellationSignal = new CancellationSignal();
                    var executors = Executors.NewSingleThreadExecutor();
                    var callback = new BiometricAuthenticationCallbackHandler(_eventPublisher);

                    // Handlers are connected only after CreateCipher succeeds, and then the start
                    // event is published.
                    _biometricSuccessSubscriptionToken =
                        _eventBus.Connect<BiometricSucceededEvent>(OnBiometricSucceededEvent);
                    _biometricErrorSubscriptionToken =
                        _eventBus.Connect<BiometricErrorEvent>(OnBiometricErrorEvent);

                    // The prompt itself is driven by whoever receives this event; the returned
                    // task completes only when a success or error event comes back.
                    _eventPublisher.PublishEvent(new BiometricStartEvent(cryptoObject, cancellationSignal, executors,
                                                                         callback));
                }
                catch (InvalidKeyException)
                {
                    // Security: If the user has had their biometrics changed/altered they have to re authenticate on portal. 
                    // In this case a KeyInvalidatedException is thrown. Should always be first thing to check when dealing with new Cipher initialisation with keystore.
                    DeleteKey(Android.App.Application.Context.PackageName);

                    // The task completes with null at once, so callers such as
                    // DroidCrypto.DecryptWithKey see a missing key rather than an exception.
                    _createKeyTaskCompletionSource.SetResult(null);
                    _keyName = null;

                    // The deleted package-named key is recreated by CreateCipher on the next
                    // biometric request.
                    _eventPublisher.PublishEvent(new BiometricErrorEvent(BiometricError.KeyInvalidated,
                                                                         "Biometrics altered, key has been invalidated"));
                }
            }
            else
            {
                // Non-biometric keys are read synchronously, so the task is already complete when
                // returned; a missing alias yields a null result.
                _createKeyTaskCompletionSource.SetResult(GetKey(keyName));
            }

            return _createKeyTaskCompletionSource.Task;
        }

        /// <inheritdoc />
        public void DeleteKey(string keyName)
        {
            Throw.IfNullOrEmpty(keyName, nameof(keyName));

            try
            {
                var keyStore = KeyStore.GetInstance(KeyStoreType);
                keyStore.Load(null);

                keyStore.DeleteEntry(keyName);
            }
            catch (Exception ex) when (ex is KeyStoreException ||
                                       ex is IOException ||
                                       ex is NoSuchAlgorithmException ||
                                       ex is CertificateException)
            {
                throw new KeyRepositoryException("Failed to delete key", ex);
            }
        }

        private void OnBiometricSucceededEvent(BiometricSucceededEvent e)
        {
            // Both subscriptions are dropped first, so a later event from the same prompt can't
            // complete the task twice.
            _biometricSuccessSubscriptionToken.TryDispose();
            _biometricErrorSubscriptionToken.TryDispose();

            // The key is read by the alias saved in GetKey, not by the package-named key that
            // backed the prompt's cipher.
            _createKeyTaskCompletionSource?.SetResult(GetKey(_keyName));

            _keyName = null;
            _createKeyTaskCompletionSource = null;
        }

        private void OnBiometricErrorEvent(BiometricErrorEvent e)
        {
            _biometricSuccessSubscriptionToken.TryDispose();
            _biometricErrorSubscriptionToken.TryDispose();

            // Failure and cancellation alike resolve the task with null instead of faulting it.
            _createKeyTaskCompletionSource?.SetResult(null);

            _keyName = null;
            _createKeyTaskCompletionSource = null;
        }

        private Java.Security.IKey GetKey(string keyName)
        {
            var keyStore = KeyStore.GetInstance(KeyStoreType);
            keyStore.Load(null);

            // A null password is passed because Android key store entries have none; a missing
            // alias returns null.
            return keyStore.GetKey(keyName, null);
        }

        private KeyGenParameterSpec CreateKeyGenSpec(string keyName, KeySecurityLevel securityLevel)
        {
            var keystorePurpose = KeyStorePurpose.Decrypt | KeyStorePurpose.Encrypt;
            // Biometric keys require user authentication, and a validity of -1 seconds means each
            // use of the key needs its own authentication.
            var requireBiometrics = securityLevel == KeySecurityLevel.Biometrics;

            // Keys accept only CBC with PKCS7 padding, matching the AES/CBC/PKCS7Padding ciphers
            // used here and in DroidCrypto; turning off randomised encryption lets callers pass
            // their own IV.
            return new KeyGenParameterSpec.Builder(keyName, keystorePurpose)
                                          .SetBlockModes(KeyProperties.BlockModeCbc)
                                          .SetUserAuthenticationRequired(requireBiometrics)
                                          .SetUserAuthenticationValidityDurationSeconds(-1)
                                          .SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7)
                                          .SetRandomizedEncryptionRequired(false) // Disabling randomisation for iOS parity
                                          .Build();
        }

        private Cipher CreateCipher()
        {
            // The biometric cipher always uses a key aliased by the app's package name,
            // independent of the alias requested in GetKey.
            var packageName = Android.App.Application.Context.PackageName;
            const string transformation = "AES/CBC/PKCS7Padding";
            var cipher = Cipher.GetInstance(transformation);

            if (!IsKeyAvailable(packageName))
            {
                CreateKey(packageName, KeySecurityLevel.Biometrics);
            }

            // An invalidated key surfaces here as an InvalidKeyException, which the catch in
            // GetKey handles.
            cipher.Init(CipherMode.WrapMode, GetKey(packageName));

            return cipher;
        }
    }
}
