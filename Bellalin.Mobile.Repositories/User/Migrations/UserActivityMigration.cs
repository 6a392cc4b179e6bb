/*
 * Copies user-activity settings from loose key-value entries into one UserActivity model saved
 * through the injected repository, then deletes the old entries. Migrate asks IsMigrationRequired
 * first, builds the model by reading eighteen keys, and passes it to the repository's Update. Only
 * a true result from Update leads to removing those same eighteen keys. A later run is skipped
 * once the repository reports that a stored model exists.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Models;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Repositories.User.Migrations
{
	/// <summary>
	/// Moves single user-activity settings from loose key-value entries into one UserActivity
	/// model.
	/// </summary>
	public class UserActivityMigration : Repositories.Migrations.IRepositoryMigration
	{
		/// <summary>
		/// Source of the old entries; Migrate reads each key from it and, after a successful save,
		/// removes them all.
		/// </summary>
		private readonly IKeyValueStore _keyValueStore;
		/// <summary>
		/// Target of the migration; its runtime type and DoesExist result together decide whether
		/// Migrate does anything.
		/// </summary>
		private readonly IBasicRepository<UserActivity> _userActivityRepo;

		public UserActivityMigration(IKeyValueStore keyValueStore, IBasicRepository<UserActivity> userActivityRepo)
		{
			_keyValueStore = keyValueStore;
			_userActivityRepo = userActivityRepo;
		}

		public async Task Migrate()
		{
			// DpaCheckResult is stored as a JSON string and deserialized to a nullable model; a
			// missing key gives null without calling the JSON parser.
			if (await IsMigrationRequired())
			{
				// Missing keys take defaults: null for strings, false for flags, 0 for counts.
				var userActivity = new UserActivity
				{
					AppActivity = _keyValueStore.GetString("AppActivity"),
					AppReviewPromptAccepted = _keyValueStore.GetBool("AppReviewPromptAccepted", false),
					AppReviewPromptCount = _keyValueStore.GetInt("AppReviewPromptCount", 0),
					ConsecutiveAccountSyncCount = _keyValueStore.GetInt("ConsecutiveAccountSyncCount", 0),
					ConsecutiveCrashFreeSessionCount = _keyValueStore.GetInt("ConsecutiveCrashFreeSessionCount", 0),
					GeneralDataProtectionRegulationShown = _keyValueStore.GetBool("GeneralDataProtectionRegulationShown", false),
					LastReviewPromptAppVersion = _keyValueStore.GetString("LastReviewPromptAppVersion"),
					LoginCount = _keyValueStore.GetInt("LoginCount", 0),
					NotificationsPermissionShown = _keyValueStore.GetBool("NotificationsPermissionShown", false),
					ConsecutivePendingUpdateLaunchesCount = _keyValueStore.GetInt("ConsecutivePendingUpdateLaunchesCount", 0),
					OnboardingCompleted = _keyValueStore.GetBool("OnboardingCompleted", false),
					UpdateAvailable = _keyValueStore.GetBool("UpdateAvailable", false),
					DpaCheckResult = _keyValueStore.GetString("DpaCheckResult") is string dpaCheckResultJson
						? JsonConvert.DeserializeObject<Mobile.Models.Authentication.DpaCheckResult?>(dpaCheckResultJson)
						: null,
					DpaUnlockResultShowLogout = _keyValueStore.GetBool("DpaUnlockResultShowLogout", false),
					BackgroundLocationPermissionRequested = _keyValueStore.GetBool("BackgroundLocationPermissionRequested", false),
					MyDriveOnboardingCompleted = _keyValueStore.GetBool("MyDriveOnboardingCompleted", false),
					MfaActivationPromptDelayDate = _keyValueStore.GetString("MfaActivationPromptDelayDate"),
					MfaActivationPromptCount = _keyValueStore.GetInt("MfaActivationPromptCount", 0)
				};

				// Old keys are removed only after the new model is saved, so a failed save leaves
				// them for a retry.
				if (await _userActivityRepo.Update(userActivity))
				{
					// These names must match the keys read above exactly, one for one; a key that
					// is read but left out here stays in the store after the migration.
					_keyValueStore.Remove("AppActivity");
					_keyValueStore.Remove("AppReviewPromptAccepted");
					_keyValueStore.Remove("AppReviewPromptCount");
					_keyValueStore.Remove("ConsecutiveAccountSyncCount");
					_keyValueStore.Remove("ConsecutiveCrashFreeSessionCount");
					_keyValueStore.Remove("GeneralDataProtectionRegulationShown");
					_keyValueStore.Remove("LastReviewPromptAppVersion");
					_keyValueStore.Remove("LoginCount");
					_keyValueStore.Remove("NotificationsPermissionShown");
					_keyValueStore.Remove("ConsecutivePendingUpdateLaunchesCount");
					_keyValueStore.Remove("OnboardingCompleted");
					_keyValueStore.Remove("UpdateAvailable");
					_keyValueStore.Remove("DpaCheckResult");
					_keyValueStore.Remove("DpaUnlockResultShowLogout");
					_keyValueStore.Remove("BackgroundLocationPermissionRequested");
					_keyValueStore.Remove("MyDriveOnboardingCompleted");
					_keyValueStore.Remove("MfaActivationPromptDelayDate");
					_keyValueStore.Remove("MfaActivationPromptCount");
				}
			}
		}

		/// <summary>
		/// Runs only when no model exists yet and the repository is the serializing one; other
		/// repositories have no old keys to read.
		/// </summary>
		private async Task<bool> IsMigrationRequired()
		{
			// DoesExist is awaited first, so the type test is reached only when no model is stored
			// yet; either check being false skips the whole migration.
			return !await _userActivityRepo.DoesExist<UserActivity>()
				   && _userActivityRepo is BasicSerializingRepository<UserActivity>;
		}
	}
}
