/*
 * Supplies the title, button, header and body texts of the app-update-required screen behind
 * IAppUpdateRequiredResources, each getter forwarding to AppUpdateRequiredStringResources on every
 * read; Module registers the pairing.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public class AppUpdateRequiredResources : IAppUpdateRequiredResources
    {
        public string Title
        {
            get { return AppUpdateRequiredStringResources.Title; }
        }

        public string ButtonText
        {
            get { return AppUpdateRequiredStringResources.ButtonText; }
        }

        public string HeaderText
        {
            get { return AppUpdateRequiredStringResources.HeaderText; }
        }

        public string BodyText
        {
            get { return AppUpdateRequiredStringResources.BodyText; }
        }
    }
}
