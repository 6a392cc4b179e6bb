/*
 * Builds a new footer display data object on each call, with its title taken from the
 * communication center string resources.
 */
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    public class CommunicationCenterFooterDisplayDataMapper : ICommunicationCenterFooterDisplayDataMapper
    {
        public CommunicationCenterFooterDisplayData GetDisplayData() => new CommunicationCenterFooterDisplayData
        {
            Title = CommunicationCenterStrings.FooterTitle
        };
    }
}
