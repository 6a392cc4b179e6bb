using Bellalin.Mobile.Models;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Repositories.User.Injection.Module
{
	/// <summary>
	/// Registers the user's activity record, kept as one serialized model in the key-value store so
	/// it lasts across app restarts.
	/// </summary>
	public class Module : IModule
	{
		public void RegisterWithContainer(Application.Support.Injection.Container.IAppContainer container, Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
		{
			container.LazyRegisterInstance<IBasicRepository<UserActivity>, BasicSerializingRepository<UserActivity>>();
		}
	}
}
