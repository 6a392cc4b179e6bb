/*
 * Registers the workplace promo display data factory with the app container, so resolving its
 * interface yields the concrete factory.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.ViewModels.DisplayData.Workplace.Injection.Module
{
	public class Module : Application.Support.Injection.Module.IModule
	{
		public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
		{
			container.RegisterType<IWorkplacePromoDisplayDataFactory, WorkplacePromoDisplayDataFactory>();
		}
	}
}
