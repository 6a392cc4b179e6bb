/*
 * Registers the view-model layer's services with the app container. A single NavigationMonitor
 * instance is registered under two interfaces so both share one state. The navigation map and the
 * two serializing repositories are registered lazily, and everything else is registered by type.
 * Each content validator is registered beside the repository for the data it checks.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Content;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Commands;
using Bellalin.Mobile.ViewModels.ContentValidators;
using Bellalin.Mobile.ViewModels.Help;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Support;


namespace Bellalin.Mobile.ViewModels.Injection.Module
{
	public class Module : IModule
	{
		public void RegisterWithContainer(
			IAppContainer container,
			InjectionConfiguration injectionConfiguration = null)
		{
			// Navigation
			var navigationMonitor = new NavigationMonitor();
			// Registering the same object under both interfaces means the last completed
			// navigation record stored through the repository lives on the same monitor that
			// INavigationMonitor consumers read.
			container.RegisterInstance<IBasicRepository<LastCompletedNavigationRecord>>(navigationMonitor);
			container.RegisterInstance<INavigationMonitor>(navigationMonitor);
			container.RegisterType<IWebNavigator, WebNavigator>();

			// In order to delay the initialisation of the navigation map until the binding has been done
			container.LazyRegisterInstance<INavigationMap, NavigationMap>();
			container.RegisterType<INavigationMapBuilder, NavigationMapBuilder>();

			// Binding
			container.RegisterType<IBinder, Binder>();
			container.RegisterType<IBindingBuilder, BindingBuilder>();

			// Content validation
			container.RegisterType<IContentValidator<Models.Pension.PaymentDescriptionsContent>,
				PaymentDescriptionsContentValidator>();
			// A lazily registered serializing repository for pension payment descriptions, placed
			// next to the validator for their content model; the driving insights pair below
			// follows the same pattern.
			container.LazyRegisterInstance<IBasicRepository<Models.Pension.PaymentDescriptions>,
				BasicSerializingRepository<Models.Pension.PaymentDescriptions>>();

			container.RegisterType<IContentValidator<Models.MyDrive.InsightsContent>,
				MyDriveInsightsContentValidator>();
			container.LazyRegisterInstance<IBasicRepository<Models.MyDrive.DrivingInsights>,
				BasicSerializingRepository<Models.MyDrive.DrivingInsights>>();

			
			// Builders for navigation commands, in a normal and a single-use form.
			container.RegisterType<INavigationCommandCreator, NavigationCommandCreator>();
			container.RegisterType<ISingleUseNavigationCommandCreator, SingleUseNavigationCommandCreator>();

			// Help Policy ChildViewModel
			container.RegisterType<IHelpPolicyChildViewModel, HelpPolicyChildViewModel>();
			container.RegisterType<IDeceasedCustomerChildViewModel, DeceasedCustomerChildViewModel>();
			container.RegisterType<IDeleteAccountOverviewChildViewModel, DeleteAccountOverviewChildViewModel>();
			container.RegisterType<IDeleteAccountChildViewModel, DeleteAccountChildViewModel>();
			container.RegisterType<IDeleteAccountSuccessChildViewModel, DeleteAccountSuccessChildViewModel>();
			
		}
	}
}
