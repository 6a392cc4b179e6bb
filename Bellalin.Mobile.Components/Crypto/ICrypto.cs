using System.Threading.Tasks;
using Bellalin.Mobile.Components.Crypto.Key;

namespace Bellalin.Mobile.Components.Crypto
{
    /// <summary>
    /// Encrypts and decrypts text with the app's configured key, or with a key from the device's key store.
    /// </summary>
    public interface ICrypto
    {
        EncryptedData Encrypt(string plainText);

        Task<EncryptedData> EncryptWithKey(string plainText, SecureKey key);

        string Decrypt(EncryptedData encryptedData);

        Task<string> DecryptWithKey(EncryptedData encryptedData, SecureKey key);

        OidcCryptoParameters GenerateOidcParameters();

        string GenerateSha256Base64Hash(string rawData);
    }
}
