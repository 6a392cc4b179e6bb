using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Repositories.MyDrive
{
    /// <summary>
    /// Repository over the shared data store for score summaries; a read against a missing table
    /// creates the table instead of surfacing the error.
    /// </summary>
    public class ScoreSummaryRepository : IRepository<ScoreSummary>, IQueryableRepository<ScoreSummary>
    {
        private readonly IDataStore _dataStore;

        public ScoreSummaryRepository(IDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        /// <summary>
        /// Returns null, not an empty list, when the read fails; the table is created so the next
        /// call can succeed.
        /// </summary>
        public async Task<IList<TDerivedModel>> GetAll<TDerivedModel>() where TDerivedModel : ScoreSummary, new()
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
        /// Same as GetAll but filtered; null on a failed read, after which the table exists.
        /// </summary>
        public async Task<IList<TDerivedModel>> Get<TDerivedModel>(
            Expression<System.Func<TDerivedModel, bool>> predicate)
            where TDerivedModel : ScoreSummary, new()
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
        /// Adding goes through Update, which falls back to an insert, so this entry point always
        /// throws.
        /// </summary>
        public Task<TDerivedModel> Create<TDerivedModel>() where TDerivedModel : ScoreSummary, new() =>
            throw new System.NotImplementedException("Create not supported for this model type. Use Update instead.");

        /// <summary>
        /// Update first, and insert if the update threw or reported no change, so a summary not yet
        /// stored is added.
        /// </summary>
        public async Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : ScoreSummary, new()
        {
            bool exceptionThrown = false;
            bool result;

            try
            {
                result = await _dataStore.Update(model);
            }
            catch (DataStoreException)
            {
                // Recorded so the fallback insert below is not attempted a second time after this
                // one.
                exceptionThrown = true;

                // If we're using SQLite, then we can cheat and just call create, even if the underlying data already exists.
                // The only known risk with this is that different data stores may handle that situation differently.
                // At the time of writing this is necessary because of a quirk with sqlite-net.
                // Specifically, when using `Insert` in sqlite-net it will try to generate an insert statement against the table
                // for that model, which will fail due to the table not actually existing until `CreateTable` is explicitly called.
                // However `Update` in sqlite-net, which uses `Insert` to add new records, will incorrectly perform an insert
                // against a table that doesn't exist, causing an error.
                result = await _dataStore.Create(model);
            }

            // If we weren't exception throwing, but we also didn't get a result, then
            // try to insert as a fallback in case we've not created this data model yet.
            if (!result && !exceptionThrown)
            {
                // A false result without an exception means no existing row matched, so the model
                // is inserted instead.
                result = await _dataStore.Create(model);
            }

            return result;
        }

        /// <summary>
        /// Store failures are swallowed and reported as false.
        /// </summary>
        public async Task<bool> Remove<TDerivedModel>(TDerivedModel model) where TDerivedModel : ScoreSummary, new()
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
        /// Clears the table for the requested type; failure yields false rather than an exception.
        /// </summary>
        public async Task<bool> RemoveAll<TDerivedModel>() where TDerivedModel : ScoreSummary, new()
        {
            bool success;

            try
            {
                success = await _dataStore.Delete<TDerivedModel>();
            }
            catch (DataStoreException)
            {
                success = false;
            }

            return success;
        }
    }
}
