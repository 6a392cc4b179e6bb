/*
 * Reads and writes Journey records through an IDataStore. When a read throws DataStoreException,
 * it calls the store's Create for the type. Update is an upsert that falls back to creating the
 * record. Removal exceptions become false, and Create itself always throws.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Bellalin.Mobile.Components.Data;
using System;
using System.Linq.Expressions;

namespace Bellalin.Mobile.Repositories.MyDrive
{
	public class JourneyRepository : IRepository<Models.Journey>, IQueryableRepository<Models.Journey>
    {
        private readonly IDataStore _dataStore;

		public JourneyRepository(IDataStore dataStore){
            _dataStore = dataStore;
        }

        public async Task<IList<TDerivedModel>> GetAll<TDerivedModel>() where TDerivedModel : Models.Journey, new()
        {
            IList<TDerivedModel> result = null;

            try
            {
                result = await _dataStore.Read<TDerivedModel>();
            }
            catch (DataStoreException)
            {
                // Only storage for the type is created here; result stays null, so this call
                // returns null rather than an empty list.
                await _dataStore.Create<TDerivedModel>();
            }

            return result;

        }

		public async Task<IList<TDerivedModel>> Get<TDerivedModel>(Expression<Func<TDerivedModel, bool>> predicate) where TDerivedModel : Models.Journey, new()
        {
            IList<TDerivedModel> result = null;

            try
            {
                // The predicate goes to the store unchanged, for example one built by
                // JourneyQueryFactory.GetJourneysByDate.
                result = await _dataStore.Read(predicate);
            }
            catch (DataStoreException)
            {
                await _dataStore.Create<TDerivedModel>();
            }

            return result;
        }

        public Task<TDerivedModel> Create<TDerivedModel>() where TDerivedModel : Models.Journey, new()
        {
            throw new NotImplementedException("Create not supported for this model type. Use Update instead.");
        }

        /// <summary>
        /// An exception from Update leads straight to Create, and a false from Update also leads to
        /// Create. exceptionThrown stops a second Create from running when the Create in the catch
        /// has already returned false.
        /// </summary>
        public async Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : Models.Journey, new()
        {
            var exceptionThrown = false;
            bool success;

            try
            {
                success = await _dataStore.Update(model);
            }
            catch (DataStoreException)
            {
                exceptionThrown = true;
                // An exception from this Create is not caught here and propagates to the caller.
                success = await _dataStore.Create(model);
            }

            if (!success && !exceptionThrown)
            {
                success = await _dataStore.Create(model);
            }

			return success;
		}

		public async Task<bool> Remove<TDerivedModel>(TDerivedModel model) where TDerivedModel : Models.Journey, new()
		{
			bool success;

            try
            {
                success = await _dataStore.Delete<TDerivedModel>(model);
            }
            catch (DataStoreException)
            {
                success = false;
            }

			return success;
		}

		public async Task<bool> RemoveAll<TDerivedModel>() where TDerivedModel : Models.Journey, new()
		{
			var success = false;

			try
			{
                // Deletes every record of the type through the store; a store exception is
                // reported as false.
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
