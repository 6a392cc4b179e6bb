/*
 * Error kinds for the key store; Unknown is the only member.
 */
namespace Bellalin.Mobile.Components.Crypto.Key
{
    public enum KeyRepositoryErrorType
    {
        Unknown
    }
}
