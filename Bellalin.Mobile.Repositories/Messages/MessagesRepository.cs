using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.Messages
{
    /// <summary>
    /// Repository over the shared data store for messages, creating the table when a read fails.
    /// </summary>
    public class MessagesRepository : IRepository<Message>, IQueryableRepository<Message>
    {
        private readonly IDataStore _dataStore;
        
        public MessagesRepository(IDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        /// <summary>
        /// Returns null when the read fails; the table is created so a later call can succeed.
        /// </summary>
        public async Task<IList<TDerivedModel>> GetAll<TDerivedModel>() where TDerivedModel : Message, new()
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
        public async Task<IList<TDerivedModel>> Get<TDerivedModel>(Expression<System.Func<TDerivedModel, bool>> predicate) where TDerivedModel : Message, new()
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
        /// Messages are added only through Update, so this always throws.
        /// </summary>
        public Task<TDerivedModel> Create<TDerivedModel>() where TDerivedModel : Message, new() =>
            throw new System.NotImplementedException("Create not supported for this model type. Use Update instead.");

        /// <summary>
        /// Update first, and insert if it threw or matched no row, so this also adds new messages.
        /// </summary>
        public async Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : Message, new()
        {
            bool exceptionThrown = false;
            bool success;
            
            try
            {
                success = await _dataStore.Update(model);
            }
            catch (DataStoreException)
            {
                // Stops the fallback insert below from running again after this one.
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
                // A false result without an exception means no stored message matched, so it is
                // inserted.
                success = await _dataStore.Create(model);
            }

            return success;
        }

        /// <summary>
        /// Store failures are reported as false.
        /// </summary>
        public async Task<bool> Remove<TDerivedModel>(TDerivedModel model) where TDerivedModel : Message, new()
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

        public async Task<bool> RemoveAll<TDerivedModel>() where TDerivedModel : Message, new()
        {
            bool success;

            try
            {
                // Deletes by the base type regardless of TDerivedModel, clearing all messages;
                // their action rows are not touched here.
                success = await _dataStore.Delete<Message>();
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success;
        }
    }
}
