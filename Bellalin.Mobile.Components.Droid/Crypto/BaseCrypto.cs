/*
 * Provides AES string encryption with a configured key, plus OIDC PKCE and SHA-256 helpers, and
 * leaves key-store-backed encryption to platform subclasses. Encrypt draws a fresh 16-character
 * initial vector from the random generator, asks the transform builder for an encryptor, runs the
 * UTF-8 bytes through a CryptoStream and returns the vector alongside the Base64 ciphertext.
 * Decrypt reverses these steps, falling back to the configured vector when the payload carries
 * none, then trims the trailing zero bytes left in its fixed-size buffer. The hash helpers pad
 * URL-safe Base64 with '=' to a multiple of four characters.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Crypto.Transform;

namespace Bellalin.Mobile.Components.Crypto
{
    /// <inheritdoc />
    public abstract class BaseCrypto : ICrypto
    {
        // Do not change any of the below unless the underlying encryption/hashing libraries were also changed,
        // these are used to generate the OIDC parameters and hash and have been tested against the required sizes
        protected const int PkceCodeVerifierSize = 44;
        /// <summary>
        /// Random bytes behind the OIDC state value; 10 bytes encode to 16 Base64 characters before
        /// URL-safe conversion.
        /// </summary>
        protected const int OidcStateSize = 10;
        /// <summary>
        /// Base64 text comes in groups of four characters, so hash output is padded with
        /// Sha256PaddingCharacter until its length divides by this.
        /// </summary>
        protected const int Sha256LengthMultiplier = 4;
        protected const char Sha256PaddingCharacter = '=';

        // AES block size in bytes; each encryption gets its own random initial vector of this length
        private const int InitialVectorSize = 16;
        /// <summary>
        /// Only ASCII letters and digits are used, so the transform builder's ASCII encoding turns
        /// the 16 characters into exactly 16 IV bytes.
        /// </summary>
        private const RandomStringCharacterTypes InitialVectorCharacterTypes =
            RandomStringCharacterTypes.LowerCase | RandomStringCharacterTypes.UpperCase | RandomStringCharacterTypes.Number;

        protected readonly ICryptoTransformBuilder TransformBuilder;
        protected readonly ICryptoRandomGenerator RandomGenerator;
        /// <summary>
        /// Used only by Decrypt, as the fallback initial vector for payloads stored without one.
        /// </summary>
        protected readonly CryptoConfiguration CryptoConfig;

        protected BaseCrypto(ICryptoTransformBuilder transformBuilder, ICryptoRandomGenerator randomGenerator,
                             CryptoConfiguration cryptoConfig)
        {
            TransformBuilder = transformBuilder;
            RandomGenerator = randomGenerator;
            CryptoConfig = cryptoConfig;
        }

        /// <inheritdoc />
        public EncryptedData Encrypt(string plainText)
        {
            Throw.IfNullOrEmpty(plainText, nameof(plainText));

            // The vector is returned inside EncryptedData so that Decrypt can rebuild the same
            // transform; a fresh vector per call means equal plaintexts give different ciphertext.
            string initialVector = RandomGenerator.GenerateRandomSequence(InitialVectorCharacterTypes, InitialVectorSize);
            ICryptoTransform encryptor = TransformBuilder.BuildTransform(initialVector,
                                                                         CryptoTransformType.Encryption);
            byte[] encryptedBytes = GetEncryptedBytes(plainText, encryptor);
            string encryptedData = encryptedBytes != null ? Convert.ToBase64String(encryptedBytes) : null;

            EncryptedData response = new EncryptedData(initialVector, encryptedData);

            return response;
        }

        /// <inheritdoc />
        public abstract Task<EncryptedData> EncryptWithKey(string plainText, SecureKey key);

        /// <inheritdoc />
        public string Decrypt(EncryptedData encryptedData)
        {
            // Data itself isn't checked here; a null or invalid Base64 string fails in
            // Convert.FromBase64String inside GetDecryptedBytes.
            Throw.IfNull(encryptedData, nameof(encryptedData));

            // A payload without a vector of its own is decrypted with the shared configured
            // vector.
            string initialVector = encryptedData.InitialVector.IsNullOrEmpty()
                                       ? CryptoConfig.InitialVector
                                       : encryptedData.InitialVector;

            ICryptoTransform decryptor = TransformBuilder.BuildTransform(initialVector, CryptoTransformType.Decryption);
            // TakeWhile stops at the first zero byte, so a plaintext that itself contains a NUL
            // character is cut off at that point.
            byte[] decryptedBytes = GetDecryptedBytes(encryptedData.Data, decryptor).TakeWhile(b => b != 0).ToArray();

            return Encoding.UTF8.GetString(decryptedBytes, 0, decryptedBytes.Length);
        }

        /// <inheritdoc />
        public abstract Task<string> DecryptWithKey(EncryptedData encryptedData, SecureKey key);

        /// <inheritdoc />
        public OidcCryptoParameters GenerateOidcParameters()
        {
            byte[] state = RandomGenerator.GenerateRandomSequence(OidcStateSize);
            byte[] pkceRandom = RandomGenerator.GenerateRandomSequence(PkceCodeVerifierSize);
            // 44 random bytes encode to 60 Base64 characters, one of them '=' padding, before
            // URL-safe conversion; this string is the PKCE code verifier.
            string pkce = Convert.ToBase64String(pkceRandom).ToBase64UrlSafe();
            var sHA256Managed = new SHA256Managed();
            // The challenge is SHA-256 over the verifier's UTF-8 text, not over the raw random
            // bytes.
            var hash = sHA256Managed.ComputeHash(Encoding.UTF8.GetBytes(pkce));
            var hashBase64 = Convert.ToBase64String(hash).ToBase64UrlSafe();

            // SHA-256 gives 32 bytes, which is 44 Base64 characters; if the URL-safe form comes
            // back with 43, this loop appends one '=' to return to 44.
            while (hashBase64.Length % Sha256LengthMultiplier != 0)
            {
                hashBase64 = hashBase64.PadRight(hashBase64.Length + 1, Sha256PaddingCharacter);
            }

            string pkceHash = hashBase64;
            string base64State = Convert.ToBase64String(state).ToBase64UrlSafe();

            return new OidcCryptoParameters(pkce, pkceHash, base64State);
        }

        /// <inheritdoc />
        public string GenerateSha256Base64Hash(string rawData)
        {
            var sHA256Managed = new SHA256Managed();
            // rawData must not be null, since Encoding.GetBytes throws ArgumentNullException for
            // it.
            var hash = sHA256Managed.ComputeHash(Encoding.UTF8.GetBytes(rawData));
            var hashBase64 = Convert.ToBase64String(hash).ToBase64UrlSafe();

            while (hashBase64.Length % Sha256LengthMultiplier != 0)
            {
                hashBase64 = hashBase64.PadRight(hashBase64.Length + 1, Sha256PaddingCharacter);
            }

            return hashBase64;
        }

        protected byte[] GetEncryptedBytes(string plainText, ICryptoTransform transform)
        {
            byte[] encryptedBytes;

            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock writes the padded last block; reading ms before this call
                    // would miss the final block of ciphertext.
                    cs.FlushFinalBlock();

                    encryptedBytes = ms.ToArray();

                    ms.Close();
                    cs.Close();
                }
            }

            return encryptedBytes;
        }

        protected byte[] GetDecryptedBytes(string cipherText, ICryptoTransform transform)
        {
            byte[] decryptedBytes;
            // A malformed Base64 string throws FormatException here, before any stream is built.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);

            using (MemoryStream ms = new MemoryStream(cipherBytes))
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Read))
                {
                    decryptedBytes = new byte[cipherBytes.Length];
                    // Reads until the stream ends, as one Read may return a single block. Padding
                    // removal leaves the bytes past the plaintext as zero, and Decrypt drops those.
                    cs.ReadAtLeast(decryptedBytes, decryptedBytes.Length, false);

                    ms.Close();
                    cs.Close();
                }
            }

            return decryptedBytes;
        }
    }
}
