/*
 * Registers BasicInMemoryRepository as IBasicRepository<AppPushToken> through
 * LazyRegisterInstance. Push tokens therefore live only in that instance's memory, and
 * injectionConfiguration is not used.
 */
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Repositories.PushToken.Injection.Module
{
	public class Module : IModule
	{
		public void RegisterWithContainer(Application.Support.Injection.Container.IAppContainer container, Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IBasicRepository<AppPushToken>, BasicInMemoryRepository<AppPushToken>>();
        }
	}
}
