/*
 * Declares one async step that is given a navigator, a popup presenter, the login password and
 * whether an MFA code was used.
 */
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Navigation;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels
{
    public interface IUserLoggedInHandler
    {
        Task HandleUserLoggedIn(ISimpleNavigator simpleNavigator, ISimplePopupPresenter popupPresenter, string loginOperationPassword, bool isMfaCodeLogin);
    }
}
