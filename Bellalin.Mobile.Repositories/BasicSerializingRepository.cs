/*
 * Persists one model as a JSON string in the key-value store, under a key taken from TModel's type
 * name, so every derived type shares that single slot. A one-slot SemaphoreSlim serializes Get,
 * Update, Remove and DoesExist across async callers, and each of them releases it in finally. An
 * empty string stands for no stored model.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Attributes;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Repositories
{
	[ExcludeFromIntegrationCoverage]
	public class BasicSerializingRepository<TModel> : IBasicRepository<TModel>
	{
		private readonly IKeyValueStore _keyValueStore;
		private readonly string _storageKey;
		private readonly SemaphoreSlim _semaphore;

		public BasicSerializingRepository(IKeyValueStore keyValueStore)
		{
			_keyValueStore = keyValueStore;
			// Uses the simple name without its namespace, so two TModel types with the same name
			// in one store share a key.
			_storageKey = typeof(TModel).Name;
			_semaphore = new SemaphoreSlim(1, 1);
		}

		public async Task<TDerivedModel> Get<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			await _semaphore.WaitAsync();
			// Created before the read, so a missing value or unreadable JSON yields a fresh
			// TDerivedModel rather than null.
			var model = new TDerivedModel();

			try
			{
				var modelAsString = _keyValueStore.GetString(_storageKey, string.Empty);

				if (modelAsString != string.Empty)
				{
					try
					{
						model = JsonConvert.DeserializeObject<TDerivedModel>(modelAsString);
					}
					catch (JsonException)
					{
						// Corrupt JSON is dropped from the store, so later Get and DoesExist calls
						// treat it as absent.
						_keyValueStore.Remove(_storageKey);
					}
				}
			}
			finally
			{
				_semaphore.Release();
			}

		    return model;
		}

		public async Task<bool> Update<TDerivedModel>(TDerivedModel model) where TDerivedModel : TModel, new()
		{
			// Null is rejected before the semaphore is taken, so this throw never leaves it held.
			Application.Support.Error.Exception.Throw.IfNull(model, nameof(model));

			await _semaphore.WaitAsync();

			var didUpdate = false;

			try
			{
				var modelAsString = JsonConvert.SerializeObject(model);
				didUpdate = _keyValueStore.PutString(_storageKey, modelAsString);
			}
			catch
			{
				// Any serialization or store exception becomes a false result instead of
				// propagating.
				didUpdate = false;
			}
			finally
			{
				_semaphore.Release();
			}

			return didUpdate;
		}

		public async Task<bool> Remove<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			await _semaphore.WaitAsync();

			var didRemove = false;

			try
			{
				didRemove = _keyValueStore.Remove(_storageKey);
			}
			finally
			{
				_semaphore.Release();
			}

			return didRemove;
		}

		public async Task<bool> DoesExist<TDerivedModel>() where TDerivedModel : TModel, new()
		{
			await _semaphore.WaitAsync();

			var doesExist = false;

			try
			{
				doesExist = _keyValueStore.GetString(_storageKey, string.Empty) != string.Empty;
			}
			finally
			{
				_semaphore.Release();
			}

			return doesExist;
		}
	}
}
