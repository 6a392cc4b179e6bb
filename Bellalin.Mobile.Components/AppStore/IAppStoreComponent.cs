using System.Threading.Tasks;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Components.AppStore
{
    /// <summary>
    /// Works with the native app store of the given app.
    /// </summary>
    public interface IAppStoreComponent
    {
        /// <summary>
        /// Request an App Review in the native store for the given app
        /// </summary>
        /// <param name="app">App to be reviewed in the native store</param>
        void RequestAppReview(MobileApp app);

        /// <summary>
        /// Gets the latest version details from the given APP's native store
        /// </summary>
        /// <param name="app">App to get the latest version information for</param>
        /// <returns>The latest version of the given APP</returns>
        Task<AppVersionInfo> GetAppVersionInfo(MobileApp app);
    }
}
