/*
 * Declares ways to open a URL internally or externally, plus a separate method for opening an app
 * URL externally.
 */
namespace Bellalin.Mobile.ViewModels.Navigation
{
    public interface IWebNavigator
    {
        void OpenUrlInternally(string url);
        void OpenUrlExternally(string url);
        void OpenAppUrlExternally(string url);
    }
}
