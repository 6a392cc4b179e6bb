/*
 * Processes a UserInteraction asynchronously alongside a driver of generic type.
 */
using Bellalin.Mobile.Models.Conversation;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Conversation
{
    public interface IUserInteractionProcessor<TDriver>
    {
        Task ProcessUserInteraction(UserInteraction interaction, TDriver driver);
    }
}
