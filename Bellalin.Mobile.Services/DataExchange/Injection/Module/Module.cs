/*
 * Registers the data exchange parts with the container: the response mapper, the generic result
 * factory closed over DataExchangeResponse and DataExchangeResult, and the service. The factory's
 * type arguments match those DataExchangeService asks for in its constructor, which lets the
 * container build the service.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.DataExchange.CreateExchange;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.DataExchange.Injection.Module
{ 
    public class Module : IModule
    {
        #region Public Methods

        public void RegisterWithContainer(IAppContainer container, Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IRestServiceResponseMapper<DataExchangeResponse, DataExchangeResult>, DataExchangeResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<DataExchangeResponse, DataExchangeResult>, RestServiceResultFactory<DataExchangeResponse, DataExchangeResult>>();
            container.RegisterType<IDataExchangeService, DataExchangeService>();
        }

        #endregion
    }
}
