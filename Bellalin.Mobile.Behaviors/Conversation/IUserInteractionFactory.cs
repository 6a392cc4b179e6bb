/*
 * Creates a UserInteraction synchronously from a driver of generic type.
 */
using Bellalin.Mobile.Models.Conversation;

namespace Bellalin.Mobile.Behaviors.Conversation
{
    public interface IUserInteractionFactory<TDriver>
    {
        UserInteraction CreateUserInteraction(TDriver driver);
    }
}
