/*
 * Cipher choices; NotSet, being zero, is what an unassigned Algorithm holds.
 */
namespace Bellalin.Mobile.Application.Support.Configuration.Models.Crypto
{
    public enum CryptoAlgorithm
    {
        NotSet,
        AES,
        Aes256
    }
}
