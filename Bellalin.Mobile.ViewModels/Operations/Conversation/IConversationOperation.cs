using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Conversation;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Conversation
{
    /// <summary>
    /// Contract for a conversation flow typed by its outcome. After Initialize completes,
    /// CurrentInteraction, IsBusy and InteractionUpdatedCommand expose the current step and busy
    /// state.
    /// </summary>
    public interface IConversationOperation<TOutcome>
    {
        UserInteraction CurrentInteraction { get; }

        bool IsBusy { get; }

        IAsyncCommand InteractionUpdatedCommand { get; }

        Task Initialize();
    }
}
