using System.Threading.Tasks;
using Bellalin.Mobile.Components.Crypto.Key;
using Java.Security;

namespace Bellalin.Mobile.Components.Crypto.Droid.Key
{
    /// <summary>
    /// The Android key store's keys by name: a key at the biometric level is handed out only
    /// after the user passes the biometric prompt.
    /// </summary>
    public interface IDroidSecureKeyRepository : ISecureKeyRepository
    {
        IKey CreateKey(string keyName, KeySecurityLevel securityLevel);

        Task<IKey> GetKey(string keyName, KeySecurityLevel securityLevel);
    }
}
