/*
 * Tracks in the stored user activity record whether a newer app version exists and how many
 * consecutive launches it has stayed pending. CheckUpdateAvailable stores the app store's answer.
 * ShouldPromptForUpdate reads that answer back once per check cycle.
 * UpdatePendingUpdateLaunchesCount increments the launch counter, and ResetCheck opens a new
 * cycle.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.AppStore;

namespace Bellalin.Mobile.Behaviors.AppUpdate
{
    public class AppUpdateBehavior : IAppUpdateBehavior
    {
        private bool _updateChecked;
        private readonly IAppStoreService _appStoreService;
        private readonly IBasicRepository<UserActivity> _userActivityRepository;

        public AppUpdateBehavior(IAppStoreService appStoreService, IBasicRepository<UserActivity> userActivityRepository)
        {
            _appStoreService = appStoreService;
            _userActivityRepository = userActivityRepository;
        }

        public async Task<UpdateCheckResult> ShouldPromptForUpdate(int launchesWithPendingUpdateLimit)
        {
            bool updateAvailable = false;

            // Only the first call after construction or after ResetCheck reads the repository.
            // Later calls return false without touching storage.
            if (!_updateChecked)
            {
                _updateChecked = true;
                UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();
                if (userActivity.UpdateAvailable)
                {
                    // Example: with a limit of 3, a pending count of 2 gives a prompt and a count
                    // of 3 does not.
                    updateAvailable = userActivity.ConsecutivePendingUpdateLaunchesCount < launchesWithPendingUpdateLimit;
                }
                else
                {
                    // When no update is pending, the counter is set back to zero, so a later
                    // update starts counting afresh.
                    await ClearPendingUpdateLaunchesCount();
                }
            }

            return new UpdateCheckResult(updateAvailable);
        }

        public async Task CheckUpdateAvailable(MobileApp mobileApp)
        {
            try
            {
                await SetUpdateAvailable(await _appStoreService.IsNewVersionAvailable(mobileApp));
            }
            catch
            {
                await SetUpdateAvailable(false);
            }
        }

        public void ResetCheck() => _updateChecked = false;

        public async Task UpdatePendingUpdateLaunchesCount()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();

            userActivity.ConsecutivePendingUpdateLaunchesCount++;

            await _userActivityRepository.Update(userActivity);
        }

        private async Task ClearPendingUpdateLaunchesCount()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();

            userActivity.ConsecutivePendingUpdateLaunchesCount = 0;

            await _userActivityRepository.Update(userActivity);
        }

        private async Task SetUpdateAvailable(bool updateAvailable)
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();

            userActivity.UpdateAvailable = updateAvailable;

            await _userActivityRepository.Update(userActivity);
        }
    }
}
