/*
 * Registers the new business quotes retrieval service, its response mapper and a generic result
 * factory with the app container, tying each interface to its implementation.
 */
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Services.NewBusinessQuotes.Models;

namespace Bellalin.Mobile.Services.NewBusinessQuotes.Injection.Module
{
    public class Module : Application.Support.Injection.Module.IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<INewBusinessQuotesRetrievalService, NewBusinessQuotesRetrievalService>();
            container.RegisterType<IRestServiceResponseMapper<NewBusinessQuotesResponse, NewBusinessQuotesRetrievalResult>, NewBusinessQuotesResponseMapper>();
            // The factory is the generic RestServiceResultFactory closed over the quotes response
            // and result types, matching the mapper registered above.
            container.RegisterType<IRestServiceResultFactory<NewBusinessQuotesResponse, NewBusinessQuotesRetrievalResult>, RestServiceResultFactory<NewBusinessQuotesResponse, NewBusinessQuotesRetrievalResult>>();
        }
    }
}
