/*
 * Registers the address lookup service along with the JObject-to-AddressLookupResult response
 * mapper and the result factory.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.AddressLookup.Models;
using Bellalin.Mobile.Services.Http.Response;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.AddressLookup.Injection.Module
{
    public class Module : IModule
    {
		public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
		{
			container.RegisterType<IAddressLookupService, AddressLookupService>();
			container.RegisterType<IRestServiceResponseMapper<JObject, AddressLookupResult>, AddressLookupResponseMapper>();
			// AddressLookupService takes an IRestServiceResultFactory<JObject,
			// AddressLookupResult> in its constructor, so the container needs this registration to
			// build that service.
			container.RegisterType<IRestServiceResultFactory<JObject, AddressLookupResult>, RestServiceResultFactory<JObject, AddressLookupResult>>();
		}
    }
}
