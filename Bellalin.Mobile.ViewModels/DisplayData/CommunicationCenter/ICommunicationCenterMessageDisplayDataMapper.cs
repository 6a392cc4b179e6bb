/*
 * Declares a mapper that turns one repository Message into communication center display data.
 */
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.CommunicationCenter
{
    public interface ICommunicationCenterMessageDisplayDataMapper
    {
        CommunicationCenterMessageDisplayData GetDisplayData(Message message);
    }
}
