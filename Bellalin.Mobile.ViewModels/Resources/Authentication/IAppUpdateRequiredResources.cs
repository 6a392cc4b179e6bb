/*
 * Title, header, body and button text for the app update required screen.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IAppUpdateRequiredResources {
        string Title { get; }
        string ButtonText { get; }
        string HeaderText { get; }
        string BodyText { get; }
    }
}
