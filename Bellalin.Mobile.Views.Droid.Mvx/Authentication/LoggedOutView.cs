/*
 * Fills the logged-out screen's message label and login button with login resource strings once
 * the base view has created its controls, for any view model type.
 */
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Container = Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Views.Droid.Mvx.Authentication
{
    public abstract class LoggedOutView<TViewModel> :
        BaseHeadlessView<TViewModel, LoggedOutViewControls>
        where TViewModel : BaseViewModel
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // When no login resources are registered, the two texts are left as they are.
            if (Container.AppContainerProxy.Instance.TryGetInstance<ILoginResources>(out var loginResources))
            {
                Controls.LoggedOutMessageTextView.Text = loginResources.LoggedOutMessage;
                Controls.LoginButton.Text = loginResources.Login;
            }
        }
    }
}
