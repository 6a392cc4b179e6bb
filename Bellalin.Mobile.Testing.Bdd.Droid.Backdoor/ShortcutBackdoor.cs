/*
 * Takes a named BDD shortcut described by a JSON invocation. The JSON is deserialized, the app's
 * BDD support assembly is loaded, the shortcut is looked up there by name and awaited with the
 * invocation's data. Failures come back as error text.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Droid.Reflection;
using Bellalin.Mobile.Testing.Bdd.Shortcut;
using Bellalin.Mobile.Testing.Bdd.Shortcuts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Testing.Bdd.Droid.Backdoor
{
    public static class ShortcutBackdoor
    {
        public static string TakeShortcut(string invocationJson)
        {
            void RunBackDoor()
            {
                // Blocking on the task makes the shortcut finish before the backdoor returns, so
                // its exceptions reach ExecuteBackdoor's catch.
                Task.Run(async () =>
                {
                    var invocation = JsonConvert.DeserializeObject<BddShortcutInvocation>(invocationJson);

                    var shortcut = BddShortcutFinder.FindShortcutWithName(FindAppBddSupportAssembly(invocation.AppName), invocation.Name);

                    // Missing data is passed as null, not as an empty JObject.
                    await shortcut.TakeShortcut(invocation.Data != null ? JObject.FromObject(invocation.Data) : null);
                }).GetAwaiter().GetResult();
            }

            return BackdoorExecutor.ExecuteBackdoor(RunBackDoor);
        }
        
        private static Assembly FindAppBddSupportAssembly(string? appName = null)
        {
            var bddSupportProject = new DroidAssemblyLoader(appName).LoadAppBddSupportProject();
        
            return bddSupportProject;
        }
    }
}
