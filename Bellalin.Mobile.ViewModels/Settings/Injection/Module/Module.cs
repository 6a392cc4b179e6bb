/*
 * Registers the settings screen's pieces with the app container: the MFA settings and
 * change-number child view models, the biometrics toggle child view model, and the trusted-device
 * row factory. Each RegisterType call maps an interface to the concrete class the container builds
 * when that interface is requested.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.ViewModels.Settings.Injection.Module
{
	public class Module : IModule
	{
		#region Implemented Members

		public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
		{
            container.RegisterType<IMfaSettingsChildViewModel, MfaSettingsChildViewModel>();
            container.RegisterType<IMfaSettingsChangeNumberChildViewModel, MfaSettingsChangeNumberChildViewModel>();
            container.RegisterType<IToggleBiometricsChildViewModel, ToggleBiometricsChildViewModel>();
            container.RegisterType<ITrustedDeviceListItemViewModelFactory, TrustedDeviceListItemViewModelFactory>();
        }

		#endregion


	}
}
