/*
 * Registers the popup services with the application container: the async helper by type, and the
 * Android presenter through LazyRegisterInstance, so ISimplePopupPresenter resolves to
 * DroidSimplePopupPresenter.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Presentation.Popup;

namespace Bellalin.Mobile.Presentation.Droid.Popup.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ISimplePopupAsyncHelper, SimplePopupAsyncHelper>();
            container.LazyRegisterInstance<ISimplePopupPresenter, DroidSimplePopupPresenter>();
        }
    }
}
