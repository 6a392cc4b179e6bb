namespace Bellalin.Mobile.Behaviors.MyDrive.Onboarding
{
    using System.Threading.Tasks;

    using Bellalin.Mobile.Models;
    using Bellalin.Mobile.Repositories;

    /// <summary>
    /// MyDrive onboarding behavior
    /// </summary>
    public class MyDriveOnboardingBehavior : IMyDriveOnboardingBehavior
    {
        private readonly IBasicRepository<UserActivity> _userActivityRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="MyDriveOnboardingBehavior"/> class.
        /// </summary>
        /// <param name="userActivityRepository">The user activity repository.</param>
        public MyDriveOnboardingBehavior(IBasicRepository<UserActivity> userActivityRepository)
        {
            _userActivityRepository = userActivityRepository;
        }

        /// <summary>
        /// Has user completed onboarding
        /// </summary>
        /// <returns>Returns true/false.</returns>
        public async Task<bool> HasUserCompletedOnboarding()
        {
            // Assumes a user activity record is stored; a null result throws here.
            var userActivity = await _userActivityRepository.Get<UserActivity>();
            return userActivity.MyDriveOnboardingCompleted;
        }

        /// <summary>
        /// Sets my drive onboarding behavior to completed.
        /// </summary>
        /// <returns>The on boarding completed.</returns>
        public async Task SetOnboardingCompleted()
        {
            // Read, change, write: the stored record's other fields are written back unchanged.
            var userActivity = await _userActivityRepository.Get<UserActivity>();
            userActivity.MyDriveOnboardingCompleted = true;
            // The Boolean returned by Update is ignored, so a failed save goes unreported.
            await _userActivityRepository.Update(userActivity);
        }

        /// <summary>
        /// Sets my drive onboarding behavior not to be complete.
        /// </summary>
        /// <returns>The on boarding.</returns>
        public async Task ResetOnboarding()
        {
            // Clearing the flag makes onboarding show again on the next check.
            var userActivity = await _userActivityRepository.Get<UserActivity>();
            userActivity.MyDriveOnboardingCompleted = false;
            await _userActivityRepository.Update(userActivity);
        }
    }
}
