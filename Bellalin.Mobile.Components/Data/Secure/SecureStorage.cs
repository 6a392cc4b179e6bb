/*
 * Stores objects encrypted under a per-item key. Each item is serialized to JSON and encrypted
 * through ICrypto with a key named after the item. The resulting initial vector and ciphertext are
 * saved as a JSON record in the key-value store under the same name. Reads reverse this path, and
 * deletes remove both the key and the record. The availability properties derive from the
 * biometric sensor's status and enrollment.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Biometrics;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Components.Data.Secure
{
    public class SecureStorage : ISecureStorage
    {
        #region Members

        private readonly IBiometricSensor _biometricSensor;
        private readonly ISecureKeyRepository _secureKeyRepository;
        private readonly ICrypto _crypto;
        private readonly IKeyValueStore _keyValueStore;

        #endregion

        #region Construction

        public SecureStorage(IBiometricSensor biometricSensor, ISecureKeyRepository secureKeyRepository, ICrypto crypto, IKeyValueStore keyValueStore)
        {
            _biometricSensor = biometricSensor;
            _secureKeyRepository = secureKeyRepository;
            _crypto = crypto;
            _keyValueStore = keyValueStore;
        }

        #endregion

        #region ISecureStorage

        /// <summary>
        /// True unless the sensor reports NotAvailable, and only if the user has enrolled
        /// biometrics; Operational and Locked then split this by status Available versus
        /// CurrentlyUnavailable.
        /// </summary>
        public bool IsUserPresenceStorageAvailable => _biometricSensor.HardwareStatus != BiometricSensorStatus.NotAvailable && _biometricSensor.UserHasEnrolled;

        public bool IsUserPresenceStorageOperational => _biometricSensor.HardwareStatus == BiometricSensorStatus.Available && IsUserPresenceStorageAvailable;

        public bool IsUserPresenceStorageLocked => _biometricSensor.HardwareStatus == BiometricSensorStatus.CurrentlyUnavailable && IsUserPresenceStorageAvailable;

        public bool IsItemStored(string itemName)
        {
            Throw.IfNullOrEmpty(itemName, nameof(itemName));

            // Only the presence of a non-empty record is checked; whether its key still exists or
            // decrypts is not.
            return _keyValueStore.GetString(itemName, string.Empty) != string.Empty;
        }

        public async Task CreateOrUpdate<T>(string itemName, T item, KeySecurityLevel keySecurityLevel = KeySecurityLevel.UserPresence) where T : class
        {
            Throw.IfNullOrEmpty(itemName, nameof(itemName));

            try
            {
                // Clearing the old key and record first means a failed encryption leaves the item
                // absent rather than holding the previous value.
                Delete(itemName);

                // For example, a string value abc is serialized as the JSON string "abc", which
                // Get<string> turns back into abc.
                string itemData = JsonConvert.SerializeObject(item);

                var secureKey = new SecureKey(itemName, keySecurityLevel);
                var encryptedItemData = await _crypto.EncryptWithKey(itemData, secureKey);

                var storageRecord = new SecureStorageRecord { InitialVector = encryptedItemData.InitialVector, EncryptedData = encryptedItemData.Data };
                var serialRecord = JsonConvert.SerializeObject(storageRecord);

                _keyValueStore.PutString(itemName, serialRecord);
            }
            catch (KeyRepositoryException exception)
            {
                Logger.Log($"Error while creating key for item: {exception.Context} {exception.Message}");
                // Only key repository failures are wrapped as SecureStorageException; other
                // exceptions from encryption or storage propagate unchanged.
                throw new SecureStorageException("Error while creating key for item.", exception);
            }
        }

        public async Task<T> Get<T>(string itemName, KeySecurityLevel keySecurityLevel = KeySecurityLevel.UserPresence) where T : class
        {
            Throw.IfNullOrEmpty(itemName, nameof(itemName));

            try
            {
                string serialRecord = _keyValueStore.GetString(itemName, string.Empty);
                if (serialRecord != string.Empty)
                {
                    SecureStorageRecord storageRecord = JsonConvert.DeserializeObject<SecureStorageRecord>(serialRecord);
                    if (storageRecord != null)
                    {
                        var encryptedData = new EncryptedData(storageRecord.InitialVector, storageRecord.EncryptedData);
                        // The key is rebuilt from the item name and the given security level.
                        var secureKey = new SecureKey(itemName, keySecurityLevel);
                        string decryptedData = await _crypto.DecryptWithKey(encryptedData, secureKey);

                        if (!string.IsNullOrEmpty(decryptedData))
                        {
                            return JsonConvert.DeserializeObject<T>(decryptedData);
                        }
                    }
                }
                // Null covers a missing record, a record that deserializes to null and an empty
                // decryption result.
                return null;
            }
            catch (KeyRepositoryException exception)
            {
                Logger.Log($"Error while retrieving key for item {itemName}: {exception.Context} {exception.Message}");
                // Key repository failures on read are logged and reported as null instead of
                // thrown.
                return null;
            }
        }

        public void Delete(string itemName)
        {
            Throw.IfNullOrEmpty(itemName, nameof(itemName));

            // The key is deleted before the record; empty or null names throw first.
            _secureKeyRepository.DeleteKey(itemName);
            _keyValueStore.Remove(itemName);
        }

        #endregion
    }
}
