using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Notifications
{
    /// <summary>
    /// Contract for a notification onboarding step. It builds sections from its model, is
    /// initialized with an action that requests notification authorization, and exposes a command
    /// that receives the user's dialog answer as a bool.
    /// </summary>
    public interface IPushOnboardingOperation
        : IElementSectionViewModelOperation<PushOnboardingOperationModel>, IViewModelOperation
    {
        IAsyncCommand<bool> ResponseToNotificationsDialogCommand {get;}

		void Initialize(Action requestNotificationAuthorization);
    }
}
