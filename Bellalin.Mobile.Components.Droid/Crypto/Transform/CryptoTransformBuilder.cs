/*
 * Builds .NET AES transforms in CBC mode for BaseCrypto. One overload derives a 32-byte key from
 * the configured password, salt, hash algorithm and round count with PasswordDeriveBytes. The
 * other takes a caller-supplied key, which must be exactly 32 bytes. Both validate the
 * configuration first, then encode the initial vector as ASCII and require at least 16 bytes of
 * it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Components.Crypto.Transform
{
    /// <inheritdoc />
    public class CryptoTransformBuilder : ICryptoTransformBuilder
    {
        /// <summary>
        /// Sizes are in bits and are divided by BitsPerByte where bytes are needed: 256/8 gives a
        /// 32-byte key and 128/8 a 16-byte vector.
        /// </summary>
        private const int AesKeySize = 256;
        private const int AesIvSize = 128;
        private const int BitsPerByte = 8;
        private readonly CryptoConfiguration _cryptoConfig;
        private readonly KeyGenerationConfiguration _keyGenerationConfig;

        public CryptoTransformBuilder(CryptoConfiguration cryptoConfig, KeyGenerationConfiguration keyGenerationConfig)
        {
            _cryptoConfig = cryptoConfig;
            _keyGenerationConfig = keyGenerationConfig;
        }

        /// <inheritdoc />
        public ICryptoTransform BuildTransform(string initialVector, CryptoTransformType transformType)
        {
            Throw.IfNullOrEmpty(initialVector, nameof(initialVector));
            VerifyConfig();
            VerifyKeyGenerationConfig();

            // ASCII encoding turns non-ASCII characters into '?' bytes, so such vectors are not
            // preserved byte for byte.
            byte[] iv = Encoding.ASCII.GetBytes(initialVector);
            Throw.IfNullOrSmall(iv, AesIvSize / BitsPerByte, nameof(initialVector));

            // The key is derived again on each call, so the same configuration always gives the
            // same key.
            byte[] keyBytes = GenerateKeyBytesFromConfig();

            return CreateAesTransform(keyBytes, iv, transformType);
        }

        /// <inheritdoc />
        public ICryptoTransform BuildTransform(string initialVector, byte[] keyBytes, CryptoTransformType transformType)
        {
            Throw.IfNullOrEmpty(initialVector, nameof(initialVector));
            VerifyConfig();
            VerifyKeyBytes(keyBytes);

            byte[] iv = Encoding.ASCII.GetBytes(initialVector);
            Throw.IfNullOrSmall(iv, AesIvSize / BitsPerByte, nameof(initialVector));

            return CreateAesTransform(keyBytes, iv, transformType);
        }

        private byte[] GenerateKeyBytesFromConfig()
        {
            byte[] salt = Encoding.ASCII.GetBytes(_keyGenerationConfig.Salt);
            // The hash algorithm name comes from the enum's ToString, so the enum member names
            // must be hash names that PasswordDeriveBytes recognises.
            var key = new PasswordDeriveBytes(_keyGenerationConfig.Password,
                                              salt,
                                              _keyGenerationConfig.KeyHashingAlgorithm.ToString(),
                                              _keyGenerationConfig.KeyDerivationRounds);

            return key.GetBytes(AesKeySize / BitsPerByte);
        }

        private ICryptoTransform CreateAesTransform(byte[] keyBytes, byte[] initialVector,
                                                    CryptoTransformType transformType)
        {
            // RijndaelManaged defaults to a 128-bit block and PKCS7 padding, so only the mode is
            // set; the 32-byte key length makes this AES-256.
            var rijndaelManaged = new RijndaelManaged { Mode = CipherMode.CBC };

            return transformType == CryptoTransformType.Encryption
                       ? rijndaelManaged.CreateEncryptor(keyBytes, initialVector)
                       : rijndaelManaged.CreateDecryptor(keyBytes, initialVector);
        }

        private void VerifyConfig()
        {
            // Only NotSet is rejected here; unlike key store key creation, other algorithm values
            // pass.
            if (_cryptoConfig.Algorithm == CryptoAlgorithm.NotSet)
            {
                throw new ArgumentException($"Unsupported crypto algorithm {_cryptoConfig.Algorithm}");
            }
        }

        private void VerifyKeyGenerationConfig()
        {
            Throw.IfNullOrEmpty(_keyGenerationConfig.Salt, nameof(_keyGenerationConfig.Salt));
            Throw.IfNullOrEmpty(_keyGenerationConfig.Password, nameof(_keyGenerationConfig.Password));

            if (_keyGenerationConfig.KeyHashingAlgorithm == CryptoHashAlgorithm.NotSet)
            {
                throw new ArgumentException($"Parameter {nameof(_keyGenerationConfig.KeyHashingAlgorithm)} must be set.");
            }

            // Zero and negative round counts are both rejected.
            if (_keyGenerationConfig.KeyDerivationRounds <= 0)
            {
                throw new ArgumentException($"Parameter {nameof(_keyGenerationConfig.KeyDerivationRounds)} must be set.");
            }
        }

        private static void VerifyKeyBytes(IReadOnlyCollection<byte> keyBytes)
        {
            // Only 32-byte keys pass; 16- and 24-byte keys are rejected as well.
            bool keyIsValidForAes = keyBytes.Count == AesKeySize / BitsPerByte;
            if (!keyIsValidForAes)
            {
                throw new ArgumentException("Provided key bytes are invalid for AES");
            }
        }
    }
}
