/*
 * Stores and reads named items of any reference type, each protected by a key whose security level
 * defaults to UserPresence. The three user-presence flags let callers check that level before
 * relying on the default.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Crypto.Key;

namespace Bellalin.Mobile.Components.Data.Secure
{
    /// <summary>
    /// Keeps items encrypted with a key of the given security level.
    /// </summary>
    public interface ISecureStorage
    {
        bool IsUserPresenceStorageAvailable { get; }

        bool IsUserPresenceStorageOperational { get; }

        bool IsUserPresenceStorageLocked { get; }

        bool IsItemStored(string itemName);

        Task CreateOrUpdate<T>(string itemName, T item, KeySecurityLevel keySecurityLevel = KeySecurityLevel.UserPresence) where T : class;

        Task<T> Get<T>(string itemName, KeySecurityLevel keySecurityLevel = KeySecurityLevel.UserPresence) where T : class;

        void Delete(string itemName);
    }
}
