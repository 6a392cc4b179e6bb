/*
 * Carries only a title string, on top of the shared base display data.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    [ExcludeFromCodeCoverage]
    public sealed class CommunicationCenterFooterDisplayData : BaseDisplayData
    {
        public string Title { get; set; }
    }
}
