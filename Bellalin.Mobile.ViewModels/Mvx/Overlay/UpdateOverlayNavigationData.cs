/*
 * Settings decoded from navigation data by the update overlay: the app to open in the store, image
 * resource name, texts, and optional analytics tags for the page and each button.
 */
using Bellalin.Mobile.Models.Apps;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx.Overlay
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateOverlayNavigationData
    {
        public MobileApp App { get; set; }

        public string ImageName { get; set; }

        public string Header { get; set; }

        public string Body { get; set; }

        public string PositiveActionTitle { get; set; }

        public string PositiveActionTappedTag { get; set; }

        public string NegativeActionTitle { get; set; }

        public string NegativeActionTappedTag { get; set; }

        public string PageTag { get; set; }
    }
}
