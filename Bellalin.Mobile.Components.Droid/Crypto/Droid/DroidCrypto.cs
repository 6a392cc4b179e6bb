/*
 * Implements the key-based half of the crypto interface on Android, using AES/CBC/PKCS7 with a key
 * held in the Android key store through IDroidSecureKeyRepository, while the password-derived
 * Encrypt and Decrypt are inherited. Encryption lets the cipher choose the initial vector and
 * returns it Base64-encoded with the data, and decryption feeds that vector back in.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Android.Util;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Crypto.Droid.Key;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Crypto.Transform;
using Javax.Crypto;
using Javax.Crypto.Spec;

namespace Bellalin.Mobile.Components.Crypto.Droid
{
    public class DroidCrypto : BaseCrypto
    {
        private readonly IDroidSecureKeyRepository _keyRepo;
        private readonly ICryptoRandomGenerator _cryptoRandomGenerator;

        public DroidCrypto(ICryptoTransformBuilder transformBuilder, ICryptoRandomGenerator cryptoRandomGenerator, CryptoConfiguration cryptoConfig, IDroidSecureKeyRepository keyRepo) : 
            base(transformBuilder, cryptoRandomGenerator, cryptoConfig)
        {
            _keyRepo = keyRepo;
            _cryptoRandomGenerator = cryptoRandomGenerator;
        }

        /// <inheritdoc />
        public override async Task<EncryptedData> EncryptWithKey(string plainText, SecureKey key)
        {
            Throw.IfNullOrEmpty(plainText, nameof(plainText));
            Throw.IfNull(key, nameof(key));
            Throw.IfNullOrEmpty(key.KeyName, nameof(key.KeyName));

            // An existing key is fetched at the caller's security level, which may wait for a
            // biometric prompt; a missing key is created without user authentication regardless of
            // key.SecurityLevel.
            Java.Security.IKey keyBytes = _keyRepo.IsKeyAvailable(key.KeyName) 
                                          ? await _keyRepo.GetKey(key.KeyName, key.SecurityLevel)
                                          : _keyRepo.CreateKey(key.KeyName, KeySecurityLevel.None);

            Cipher cipher = GetCipher();
            // No IV is passed, so the provider generates one; GetIV below reads it back.
            cipher.Init(CipherMode.EncryptMode, keyBytes);

            byte[] encryptedBytes = cipher.DoFinal(Encoding.UTF8.GetBytes(plainText));

            string initialVector = Base64.EncodeToString(cipher.GetIV(), Base64Flags.Default);
            string data = Base64.EncodeToString(encryptedBytes, Base64Flags.Default);

            var encryptedData = new EncryptedData(initialVector, data);
            return encryptedData;
        }

        /// <inheritdoc />
        public override async Task<string> DecryptWithKey(EncryptedData encryptedData, SecureKey key)
        {
            Throw.IfNull(encryptedData, nameof(encryptedData));
            Throw.IfNull(key, nameof(key));
            Throw.IfNullOrEmpty(key.KeyName, nameof(key.KeyName));

            // The repository completes with null when biometric authentication fails or the alias
            // holds no key, and this method turns that into an empty string rather than an
            // exception.
            Java.Security.IKey keyBytes = await _keyRepo.GetKey(key.KeyName, key.SecurityLevel);
            byte[] decryptedBytes = new byte[0];

            if (keyBytes != null)
            {
                Cipher cipher = GetCipher();
                byte[] initialVector = Base64.Decode(encryptedData.InitialVector, Base64Flags.Default);
                // The IV must be the one returned by EncryptWithKey for this ciphertext; a
                // different vector garbles the first decrypted block.
                cipher.Init(CipherMode.DecryptMode, keyBytes, new IvParameterSpec(initialVector));

                decryptedBytes = cipher.DoFinal(Base64.Decode(encryptedData.Data, Base64Flags.Default));
            }

            return Encoding.UTF8.GetString(decryptedBytes, 0, decryptedBytes.Length);
        }

        private Cipher GetCipher()
        {
            return Cipher.GetInstance("AES/CBC/PKCS7Padding");
        }
    }
}
