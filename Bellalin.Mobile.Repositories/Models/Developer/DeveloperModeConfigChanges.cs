/*
 * Bundles the configuration sections that developer mode can change: server, SSO, session, OAuth,
 * developer features and MyDrive. Each section is a separate property, so each can be set on its
 * own.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;

namespace Bellalin.Mobile.Repositories.Models.Developer
{
    [ExcludeFromCodeCoverage]
    public class DeveloperModeConfigChanges
    {
        public ServerConfiguration ServerConfiguration { get; set; }

        public SsoConfiguration SsoConfiguration { get; set; }

        public SessionConfiguration SessionConfiguration { get; set; }

        public OAuthConfiguration OAuthConfiguration { get; set; }
        
        public DeveloperFeaturesConfiguration DeveloperFeaturesConfiguration { get; set; }
        
        public MyDriveConfiguration MyDriveConfiguration { get; set; }
    }
}
