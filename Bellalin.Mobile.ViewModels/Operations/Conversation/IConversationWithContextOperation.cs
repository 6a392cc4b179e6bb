using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Conversation;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Conversation
{
    /// <summary>
    /// Same shape as the outcome-typed conversation contract, except that Initialize takes a
    /// TContext value for the flow to start from.
    /// </summary>
    public interface IConversationWithContextOperation<TContext, TOutcome>
    {
        UserInteraction CurrentInteraction { get; }

        bool IsBusy { get; }

        IAsyncCommand InteractionUpdatedCommand { get; }

        Task Initialize(TContext context);
    }
}
