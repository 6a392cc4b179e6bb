/*
 * Registers the platform account pieces with the container. These are the mapper from the wire
 * response to the result, the generic result factory for that pair of types, and the platform
 * account service.
 */
namespace Bellalin.Mobile.Services.PlatformAccount.Injection.Module
{
    using Bellalin.Mobile.Application.Support.Injection.Configuration;
    using Bellalin.Mobile.Application.Support.Injection.Container;
    using Bellalin.Mobile.Application.Support.Injection.Module;
    using Bellalin.Mobile.Services.Http.Response;
    using Bellalin.Mobile.Services.PlatformAccount.Model;

    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType
                <IRestServiceResponseMapper<PlatformAccountResponse, PlatformAccountResult>,
                    PlatformAccountResponseMapper>();
            // The factory is the generic RestServiceResultFactory closed over the same response
            // and result types as the mapper registered above, so both resolve for that pair.
            container.RegisterType<IRestServiceResultFactory<PlatformAccountResponse, PlatformAccountResult>, RestServiceResultFactory<PlatformAccountResponse, PlatformAccountResult>>();
            container.RegisterType<IPlatformAccountService, PlatformAccountService>();
        }
    }
}
