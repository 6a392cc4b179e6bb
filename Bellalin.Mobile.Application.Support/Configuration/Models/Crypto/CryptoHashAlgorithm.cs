namespace Bellalin.Mobile.Application.Support.Configuration.Models.Crypto
{
    /// <summary>
    /// Member names are the hash names handed to the key derivation, so they keep their spelling.
    /// </summary>
    public enum CryptoHashAlgorithm
    {
        NotSet,
        SHA1,
        SHA256,
        SHA512
    }
}
