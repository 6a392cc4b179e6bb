/*
 * Checks synchronously whether a driver can yield an outcome and builds that outcome
 * asynchronously, generic over both types.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Conversation
{
    public interface IConversationOutcomeFactory<TDriver, TOutcome>
    {
        bool CanBuildConversationOutcome(TDriver driver);

        Task<TOutcome> BuildConversationOutcome(TDriver driver);
    }
}
