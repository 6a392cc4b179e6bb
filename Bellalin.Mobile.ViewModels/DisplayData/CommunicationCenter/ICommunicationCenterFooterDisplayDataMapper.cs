/*
 * Declares a parameterless mapper that returns the communication center footer data.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    public interface ICommunicationCenterFooterDisplayDataMapper
    {
        CommunicationCenterFooterDisplayData GetDisplayData();
    }
}
