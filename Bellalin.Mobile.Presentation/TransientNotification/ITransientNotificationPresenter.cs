namespace Bellalin.Mobile.Presentation.TransientNotification
{
    /// <summary>
    /// Shows short-lived notifications: a plain message, or a message with an action.
    /// </summary>
    public interface ITransientNotificationPresenter
    {
        void Present(TransientNotificationViewModel viewModel);

        void Present(TransientNotificationWithActionViewModel viewModel);
    }
}
