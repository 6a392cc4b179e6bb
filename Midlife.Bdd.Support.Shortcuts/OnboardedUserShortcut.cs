/*
 * Sets up the app state of a user who has finished onboarding, for BDD tests. TakeShortcut ignores
 * its data argument. It writes a UserActivity with onboarding and the notifications prompt marked
 * done, then reads it back and throws BddShortcutException if onboarding is not marked complete.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Testing.Bdd.Shortcut;
using Newtonsoft.Json.Linq;


namespace Midlife.Bdd.Support.Shortcuts
{
    [BddShortcut(ShortcutNames.OnboardedUser)]
    public class OnboardedUserShortcut : IBddShortcut
    {
        /// <summary>
        /// Resolved in CompleteOnBoarding and reused by ValidateShortcut, so validation must run
        /// after completion or this is still null.
        /// </summary>
        IBasicRepository<UserActivity> _userActivityRepo;

        public async Task TakeShortcut(JObject data = null)
        {
            await CompleteOnBoarding();
            await ValidateShortcut();
        }

        private async Task CompleteOnBoarding()
        {
            _userActivityRepo = AppContainerProxy.Instance.GetInstance<IBasicRepository<UserActivity>>();
            await _userActivityRepo.Update(new UserActivity { LoginCount = 0, OnboardingCompleted = true, NotificationsPermissionShown = true });
        }

        private async Task ValidateShortcut()
        {
            var userActivity = await _userActivityRepo.Get<UserActivity>();
            if (!userActivity.OnboardingCompleted)
            {
                throw new BddShortcutException("Shortcut failed to complete onboarding");
            }
        }
    }
}
