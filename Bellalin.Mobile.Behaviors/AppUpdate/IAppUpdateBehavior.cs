/*
 * Contract for checking the store for updates, deciding once per check cycle whether to prompt,
 * and counting launches with an update pending.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Behaviors.AppUpdate
{
    public interface IAppUpdateBehavior
    {
        Task<UpdateCheckResult> ShouldPromptForUpdate(int launchesWithPendingUpdateLimit);
        Task CheckUpdateAvailable(MobileApp mobileApp);
        void ResetCheck();
        Task UpdatePendingUpdateLaunchesCount();
    }
}
