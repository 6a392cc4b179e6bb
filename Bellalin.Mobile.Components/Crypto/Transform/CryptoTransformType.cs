/*
 * Tells ICryptoTransformBuilder whether to build an encrypting or a decrypting transform.
 */
namespace Bellalin.Mobile.Components.Crypto.Transform
{
    public enum CryptoTransformType
    {
        Encryption,
        Decryption
    }
}
