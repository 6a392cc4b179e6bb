using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    /// <summary>
    /// Repository over the shared data store for message actions, creating the table when a read
    /// fails.
    /// </summary>
    public class MessageActionRepository : IRepository<MessageAction>, IQueryableRepository<MessageAction>
    {
        private readonly IDataStore _dataStore;

        public MessageActionRepository(IDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        /// <summary>
        /// Returns null when the read fails; the table is created so the next call can succeed.
        /// </summary>
        public async Task<IList<TDerivedModel>> GetAll<TDerivedModel>() where TDerivedModel : MessageAction, new()
        {
            IList<TDerivedModel> result = null;

            try
            {
                result = await _dataStore.Read<TDerivedModel>();
            }
            catch (DataStoreException)
            {
                await _dataStore.Create<TDerivedModel>();
            }

            return result;
        }

        /// <summary>
        /// Filtered read; null on failure, after which the table exists.
        /// </summary>
        public async Task<IList<TDerivedModel>> Get<TDerivedModel>(Expression<System.Func<TDerivedModel, bool>> predicate) where TDerivedModel : MessageAction, new()
        {
            IList<TDerivedModel> result = null;
            
            try
            {
                result = await _dataStore.Read(predicate);
            }
            catch (DataStoreException)
            {
                await _dataStore.Create<TDerivedModel>();
            }

            return result;
        }

        /// <summary>
        /// Inserts a fresh default instance and returns it, or the default value if the insert
        /// failed or threw.
        /// </summary>
        public async Task<TDerivedModel> Create<TDerivedModel>() where TDerivedModel : MessageAction, new()
        {
            TDerivedModel model = new TDerivedModel();
            bool success;

            try
            {
                success = await _dataStore.Create(model);
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success ? model : default(TDerivedModel);
        }

        /// <summary>
        /// Update first, and insert if it threw or reported no change, so new actions are added.
        /// </summary>
        public async Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : MessageAction, new()
        {
            bool exceptionThrown = false;
            bool success;

            try
            {
                success = await _dataStore.Update(model);
            }
            catch (DataStoreException)
            {
                // Prevents the fallback insert below from running again after this one.
                exceptionThrown = true;

                // If we're using SQLite, then we can cheat and just call create, even if the underlying data already exists.
                // The only known risk with this is that different data stores may handle that situation differently.
                // At the time of writing this is necessary because of a quirk with sqlite-net.
                // Specifically, when using `Insert` in sqlite-net it will try to generate an insert statement against the table
                // for that model, which will fail due to the table not actually existing until `CreateTable` is explicitly called.
                // However `Update` in sqlite-net, which uses `Insert` to add new records, will incorrectly perform an insert
                // against a table that doesn't exist, causing an error.
                success = await _dataStore.Create(model);
            }

            // If we weren't exception throwing, but we also didn't get a result, then
            // try to insert as a fallback in case we've not created this data model yet.
            if (!success && !exceptionThrown)
            {
                // No exception and no matching row means the action is new, so it is inserted.
                success = await _dataStore.Create(model);
            }

            return success;
        }

        /// <summary>
        /// Store failures come back as false rather than as exceptions.
        /// </summary>
        public async Task<bool> Remove<TDerivedModel>(TDerivedModel model) where TDerivedModel : MessageAction, new()
        {
            bool success;

            try
            {
                success = await _dataStore.Delete(model);
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Deletes by the base type whatever TDerivedModel is, so all message actions are cleared.
        /// </summary>
        public async Task<bool> RemoveAll<TDerivedModel>() where TDerivedModel : MessageAction, new()
        {
            bool success;

            try
            {
                success = await _dataStore.Delete<MessageAction>();
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success;
        }
    }
}
