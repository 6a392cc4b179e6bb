/*
 * Moves three user choices from separate key-value entries into one UserDecisions model in the
 * basic repository. It runs only when no UserDecisions is stored yet and the repository is the
 * JSON-serializing one. The old keys are removed only after the repository reports a successful
 * write, so a failed write leaves them in place for the next attempt.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.Repositories.User.Migrations
{
	public class UserDecisionsMigration : Repositories.Migrations.IRepositoryMigration
	{
		private const string NotificationsAcceptedKey = "NotificationsAccepted";
		private const string FingerprintEnabledKey = "FingerprintEnabled";
		private const string BiometricsLoginPreferenceKey = "BiometricsLoginPreference";

		private readonly IKeyValueStore _keyValueStore;
		private readonly IBasicRepository<UserDecisions> _userDecisionRepo;

		public UserDecisionsMigration(IKeyValueStore keyValueStore, IBasicRepository<UserDecisions> userDecisionRepo)
		{
			_keyValueStore = keyValueStore;
			_userDecisionRepo = userDecisionRepo;
		}

		public async Task Migrate()
		{
			if (await IsMigrationRequired())
			{
				var userDecisions = new UserDecisions
				{
					BiometricsLoginPreference = GetBiometricsLoginPreference(_keyValueStore.GetInt(BiometricsLoginPreferenceKey)),
					FingerprintEnabled = _keyValueStore.GetBool(FingerprintEnabledKey, false),
					NotificationsAccepted = _keyValueStore.GetBool(NotificationsAcceptedKey, false)
				};

				if (await _userDecisionRepo.Update(userDecisions))
				{
					_keyValueStore.Remove(NotificationsAcceptedKey);
					_keyValueStore.Remove(FingerprintEnabledKey);
					_keyValueStore.Remove(BiometricsLoginPreferenceKey);
				}
			}
		}

		private async Task<bool> IsMigrationRequired()
		{
			return !await _userDecisionRepo.DoesExist<UserDecisions>()
				   && _userDecisionRepo is BasicSerializingRepository<UserDecisions>;
		}

		/// <summary>
		/// Converts the stored int to the enum only when it names a defined member; any other value
		/// becomes None.
		/// </summary>
		private static BiometricsLoginPreference GetBiometricsLoginPreference(int biometricsLoginPreference)
		{
			return Enum.IsDefined(typeof(BiometricsLoginPreference), biometricsLoginPreference) ? (BiometricsLoginPreference)biometricsLoginPreference : BiometricsLoginPreference.None;
		}
	}
}
