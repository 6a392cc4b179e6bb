/*
 * Keeps the app user and a device ID in the local data store. CreateUser encrypts the username
 * with ICrypto before storing it, and GetUser decrypts the first stored row using the configured
 * initial vector. Read failures from the store are logged and treated as no data. A failed user
 * read therefore yields null, and a failed device-ID read leads to a new ID being generated and
 * stored.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Services.Users.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Users
{
    public class UserService : IUserService
    {
        private const string DeviceIdKey = "DeviceId";
        
        private readonly IDataStore _dataStore;
        private readonly IKeyValueStore _keyValueStore;
        private readonly ICrypto _crypto;
        private readonly CryptoConfiguration _cryptoConfig;

        public UserService(IDataStore dataStore, IKeyValueStore keyValueStore, ICrypto crypto, CryptoConfiguration cryptoConfig)
        {
            _dataStore = dataStore;
            _keyValueStore = keyValueStore;
            _crypto = crypto;
            _cryptoConfig = cryptoConfig;
        }

        public async Task CreateUser(User userToInsert)
        {
            // Only the ciphertext is kept. GetUser later decrypts it with
            // _cryptoConfig.InitialVector, so both directions must agree on that vector.
            var encryptedData = _crypto.Encrypt(userToInsert.Username);

            // This changes the caller's object, so after the call userToInsert.Username holds
            // ciphertext, not the plain name.
            userToInsert.Username = encryptedData.Data;

            await _dataStore.Create(userToInsert);
        }

        public async Task<User> GetUser()
        {
            IList<User> users = new List<User>();

            try
            {
                // A DataStoreException is logged and swallowed, which leaves the empty list in
                // place.
                users = await _dataStore.Read<User>();
            }
            catch (DataStoreException)
            {
                Logger.Log("GetUser failed");
            }

            // Only the first row is used; with no rows the method returns null.
            User user = users?.FirstOrDefault();

            // Null or whitespace usernames are returned as stored, without attempting decryption.
            if (user?.Username.IsNotNullOrWhitespace() == true)
            {
                EncryptedData data = new EncryptedData(_cryptoConfig.InitialVector, user.Username);
                user.Username = _crypto.Decrypt(data);
            }

            return user;
        }

        public async Task UpdateUser(User userToUpdate)
        {
            // User rows are deleted first, then the new one is inserted through CreateUser, which
            // encrypts its username again.
            await _dataStore.Delete<User>();
            await CreateUser(userToUpdate);
        }

        public async Task<string> GetUserDeviceId()
        {
            IList<AppSetting> result = new List<AppSetting>();
            try
            {
                // Reads only rows keyed DeviceId, and a store failure leaves the list empty.
                result = await _dataStore.Read<AppSetting>(p => p.Key == DeviceIdKey);
            }
            catch (DataStoreException)
            {
                Logger.Log("GetUserDeviceId failed");
            }

            string deviceId = result.FirstOrDefault()?.Value;

            // A missing row, or a failed read, both lead here and produce a new ID.
            if (deviceId == null)
            {
                // For example, a Guid of 3f2a…-…-…b9 becomes its 32 hex digits with the dashes
                // removed.
                deviceId = Guid.NewGuid().ToString().Replace("-", string.Empty);
                AppSetting setting = new AppSetting
                {
                    Key = DeviceIdKey,
                    Value = deviceId
                };

                // Stored so later calls return the same ID instead of generating another.
                await _dataStore.Create(setting);
            }

            return deviceId;
        }
    }
}
