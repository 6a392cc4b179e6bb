/*
 * Decides from the stored user activity and the review configuration whether to ask for an app
 * review at startup. It also exposes the stored prompt count and starts the store review journey
 * for the personal app. It only reads user activity; nothing here changes the prompt count.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.AppStore;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.AppReview
{
    public class AppReviewBehavior : IAppReviewBehavior
    {
        private readonly IBasicRepository<UserActivity> _userActivityRepository;
        private readonly IAppStoreService _appStoreService;
        private readonly AppReviewConfiguration _config;

        public int MaxReviewPrompts { get; }

        public AppReviewBehavior(IBasicRepository<UserActivity> userActivityRepository, IAppStoreService appStoreService, AppReviewConfiguration config)
        {
            _userActivityRepository = userActivityRepository;
            _appStoreService = appStoreService;
            _config = config;
            MaxReviewPrompts = config.MaxReviewPrompts;
        }

        public async Task<bool> ShouldPromptForReviewAtStartup()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();
            // Example: with a minimum of 3 syncs and a maximum of 2 prompts, a user who has not
            // accepted, has 5 consecutive syncs and has 1 earlier prompt is prompted. Once the
            // prompt count reaches 2, no further prompt is shown.
            return !userActivity.AppReviewPromptAccepted && userActivity.ConsecutiveAccountSyncCount >= _config.MinConsecutiveSuccessfulSyncs && userActivity.AppReviewPromptCount < _config.MaxReviewPrompts;
        }

        public void ReviewApp() => _appStoreService.StartAppReviewJourney(MobileApp.Personal);

        public async Task<int> GetAppReviewPromptCount()
        {
            UserActivity userActivity = await _userActivityRepository.Get<UserActivity>();
            return userActivity.AppReviewPromptCount;
        }
    }
}
