/*
 * Two loading messages plus loading-failed and no-internet text for progress screens.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public interface IProgressResources
    {
        string FirstLoadingMessage { get; }
        string LoadingFailedMessage { get; }
        string NoInternetMessage { get; }
        string SecondLoadingMessage { get; }
    }
}
