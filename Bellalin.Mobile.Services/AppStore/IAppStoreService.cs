/*
 * Contract for sending the user to install, review or view an app in its store, and for checking
 * whether a newer version exists.
 */
using Bellalin.Mobile.Models.Apps;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.AppStore
{
    public interface IAppStoreService
    {
        void StartAppInstallJourney(MobileApp app);

        void StartAppReviewJourney(MobileApp app);

        void StartAppStoreJourney(MobileApp app);

        Task<bool> IsNewVersionAvailable(MobileApp app);
    }
}
