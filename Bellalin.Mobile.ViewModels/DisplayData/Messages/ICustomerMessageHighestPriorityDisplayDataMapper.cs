/*
 * Declares a mapper that turns one message into a card.
 */
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.DisplayData.Messages
{
    public interface ICustomerMessageHighestPriorityDisplayDataMapper
    {
        CardDisplayData GetDisplayData(Message message);
    }
}
