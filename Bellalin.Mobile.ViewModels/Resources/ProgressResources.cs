/*
 * Exposes the loading, failure and no-connection messages through IProgressResources, each
 * property forwarding every read to the same-named CommonStrings member.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public class ProgressResources : IProgressResources
    {
        public string FirstLoadingMessage => CommonStrings.FirstLoadingMessage;
        public string LoadingFailedMessage => CommonStrings.LoadingFailedMessage;
        public string NoInternetMessage => CommonStrings.NoInternetMessage;
        public string SecondLoadingMessage => CommonStrings.SecondLoadingMessage;
    }
}
