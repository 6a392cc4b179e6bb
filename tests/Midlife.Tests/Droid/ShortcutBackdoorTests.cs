/*
 * Checks the shortcut backdoor that BDD tests use to put the app into a given state. An invocation
 * carrying the app name and the shortcut name is sent as JSON, and the backdoor returns null on
 * success or else an error text. The constructor starts Android and clears shared preferences, so
 * each test starts with no stored user.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Data.KeyValue.Droid;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Testing.Bdd.Droid.Backdoor;
using Bellalin.Mobile.Testing.Bdd.Shortcuts;
using Midlife.Bdd.Support.Shortcuts;
using Newtonsoft.Json;
using Xunit;
using KeyValueModule = Bellalin.Mobile.Components.Data.KeyValue.Droid.Injection.Module.Module;
using UserRepositoryModule = Bellalin.Mobile.Repositories.User.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class ShortcutBackdoorTests
    {
        public ShortcutBackdoorTests()
        {
            DroidTestHost.StartAndroid();
            new SharedPreferencesStore().RemoveAll();
        }

        [Fact]
        public async Task TheOnboardedUserShortcutIsTakenAndKeptInSharedPreferences()
        {
            var container = DroidTestHost.CreateContainer(new KeyValueModule(), new UserRepositoryModule());
            var invocation = new BddShortcutInvocation { AppName = "Midlife", Name = ShortcutNames.OnboardedUser };

            var error = ShortcutBackdoor.TakeShortcut(JsonConvert.SerializeObject(invocation));

            Assert.Null(error);
            // The user activity is stored under its type name as the key.
            Assert.True(new SharedPreferencesStore().ContainsKey(nameof(UserActivity)));
            // Reading through the user repository shows that the stored value is one the app's own
            // repository sees, with onboarding completed.
            Assert.True((await container.Resolve<IBasicRepository<UserActivity>>().Get<UserActivity>()).OnboardingCompleted);
        }

        [Fact]
        public void AnUnknownShortcutComesBackAsTheErrorText()
        {
            // The container is built as in the test above, so the unknown shortcut name is the
            // only difference.
            DroidTestHost.CreateContainer(new KeyValueModule(), new UserRepositoryModule());
            var invocation = new BddShortcutInvocation { AppName = "Midlife", Name = "No Such Shortcut" };

            var error = ShortcutBackdoor.TakeShortcut(JsonConvert.SerializeObject(invocation));

            // The error text names the shortcut that was asked for.
            Assert.Contains("No Such Shortcut", error);
        }
    }
}
