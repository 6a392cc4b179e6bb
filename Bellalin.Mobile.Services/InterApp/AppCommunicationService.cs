/*
 * Reports which known companion apps are installed by asking the URI component whether each app's
 * URI scheme can be invoked.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.Models.Apps;

namespace Bellalin.Mobile.Services.InterApp
{
    public class AppCommunicationService : IAppCommunicationService
    {
        readonly IUriComponent _uriComponent;
        readonly IDictionary<MobileApp, string> _appUris = new Dictionary<MobileApp, string>
        {
            { MobileApp.SolsaVia, "avivadrive://" },
            { MobileApp.SolsaViaDigital, "solsavia://" }
        };

        public AppCommunicationService(IUriComponent uriComponent)
        {
            _uriComponent = uriComponent;
        }

        public IList<MobileApp> FindInstalledApps()
        {
            // Checks every table entry on each call and returns a new list of the apps whose
            // scheme can be invoked, or an empty list if none can.
            return _appUris.Where(pair => _uriComponent.CanUriSchemeBeInvoked(pair.Value)).Select(pair => pair.Key)
                .ToList();
        }
    }
}
