/*
 * Stores the single app user in an IDataStore, with every non-empty string property encrypted
 * through ICrypto. Get reads the first stored user and decrypts it. If no user can be read, it
 * creates one with Id 1 and a new GUID DeviceId and saves an encrypted copy. Update encrypts and
 * then upserts, while DoesExist and Remove turn store exceptions into false. Encryption and
 * decryption both go through SetUserProperties, which copies a user property by property using
 * reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.User 
{
    public class AppUserRepository : IBasicRepository<AppUser>
    {
        private readonly ICrypto _crypto;
        private readonly IDataStore _dataStore;

        public AppUserRepository(ICrypto crypto, IDataStore dataStore)
        {
            _crypto = crypto;
            _dataStore = dataStore;
        }

        public async Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : AppUser, new()
        {
            var users = default(System.Collections.Generic.IList<TDerivedModel>);
            var user = default(TDerivedModel);

            try
            {
                users = await _dataStore.Read<TDerivedModel>();
            }
            catch (DataStoreException)
            {
            }

            // A read exception is swallowed above and handled like an empty table, so a new user
            // is made. If several rows exist, only the first is used.
            if (users != null && users.Any())
            {
                // DecryptUser returns a new instance; the row read from the store is not changed.
                user = DecryptUser(users.First());
            }
            else
            {
                // Only Id and DeviceId are set; every other property keeps its constructor
                // default.
                var newUser = new TDerivedModel
                {
                    Id = 1,
                    DeviceId = Guid.NewGuid().ToString()
                };

                user = newUser;
                
                // The stored copy sets only DeviceId, in encrypted form, while the caller receives
                // the plaintext newUser.
                var encryptedUser = new TDerivedModel
                {
                    DeviceId = _crypto.Encrypt(user.DeviceId).Data,
                };

                var userForStorage = encryptedUser;

                // An exception from this Create is not caught and propagates out of Get.
                await _dataStore.Create(userForStorage);
            }

            return user;
        }

        public async Task<bool> Update<TDerivedModel>(TDerivedModel user) where TDerivedModel : AppUser, new()
        {
            // Encrypted once, so the same encrypted instance goes to both Update and the Create
            // fallback.
            var userToUpdate = EncryptUser(user);
            var updateResult = false;

            try
            {
                updateResult = await _dataStore.Update(userToUpdate);
            }
            catch (DataStoreException)
            {
                updateResult = false;
            }

            // Both a false result and an exception lead here; an exception from this Create
            // propagates to the caller.
            if (!updateResult)
            {
                updateResult = await _dataStore.Create(userToUpdate);
            }

            return updateResult;
        }

        public async Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : AppUser, new()
        {
            bool exists;
            
            try
            {
                var result = await _dataStore.Read<TDerivedModel>();

                exists = result.Any();
            }
            catch (DataStoreException)
            {
                exists = false;
            }

            return exists;
        }

        public async Task<bool> Remove<TDerivedModel>() where TDerivedModel : AppUser, new()
        {
            bool success;
            
            try
            {
                var result = await _dataStore.Read<TDerivedModel>();
                // Passes every row just read to Delete.
                success = await _dataStore.Delete(result);
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success;
        }
        
        private TDerivedModel EncryptUser<TDerivedModel>(TDerivedModel user) where TDerivedModel : AppUser, new()
        {
            return SetUserProperties<TDerivedModel>(user, rawValue => _crypto.Encrypt(rawValue).Data);
        }
        
        private TDerivedModel DecryptUser<TDerivedModel>(TDerivedModel user) where TDerivedModel : AppUser, new()
        {
            // EncryptUser stores only the Data part of Encrypt's result, so decryption rebuilds
            // EncryptedData from that string with a null initial vector.
            return SetUserProperties<TDerivedModel>(user, encryptedValue => _crypto.Decrypt(new EncryptedData(initialVector: null, data: encryptedValue)));
        }

        /// <summary>
        /// Builds a new user instead of changing the one passed in. Only properties with both a
        /// getter and a setter are copied. String values pass through convertFunction, and other
        /// types are copied as they are. Null or empty strings are skipped, so they keep whatever
        /// the new instance's constructor gives. For example, DeviceId "abc" becomes
        /// convertFunction("abc"), while Id 1 stays 1.
        /// </summary>
        private TDerivedModel SetUserProperties<TDerivedModel>(TDerivedModel user, Func<string, string> convertFunction) where TDerivedModel : AppUser, new()
        {
            var runtimeProperties = typeof(TDerivedModel).GetRuntimeProperties();
            var updatedUser = new TDerivedModel();

            foreach (var pi in runtimeProperties)
            {
                if (pi.CanRead && pi.GetMethod != null && pi.CanWrite && pi.SetMethod != null)
                {
                    if (pi.PropertyType == typeof(string))
                    {
                        if (((string)pi.GetValue(user)).IsNotNullOrEmpty())
                        {
                            pi.SetValue(updatedUser, convertFunction((string)pi.GetValue(user)));
                        }
                    }
                    else
                    {
                        pi.SetValue(updatedUser, pi.GetValue(user));
                    }
                }
            }

            return updatedUser;
        }
    }
}
