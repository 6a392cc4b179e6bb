using System.Collections.Generic;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Services.InterApp
{
    /// <summary>
    /// Finds which of the known companion apps are installed on the device.
    /// </summary>
    public interface IAppCommunicationService
    {
        IList<MobileApp> FindInstalledApps();
    }
}
