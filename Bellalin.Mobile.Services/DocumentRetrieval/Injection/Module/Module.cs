/*
 * Registers document retrieval with the container: the service, plus a mapper and the generic
 * result factory. The mapper and the factory are both keyed on a byte[] response and
 * PolicyDocumentRetrievalResult, so the type arguments the two share must stay the same.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.DocumentRetrieval.Injection.Module
{
    public class Module : IModule
    {
        #region Public Methods

        public void RegisterWithContainer(IAppContainer container, Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IDocumentRetrievalService, DocumentRetrievalService>();
            container.RegisterType<IRestServiceResultFactory<byte[], PolicyDocumentRetrievalResult>, RestServiceResultFactory<byte[], PolicyDocumentRetrievalResult>>();
            container.RegisterType<IRestServiceResponseMapper<byte[], PolicyDocumentRetrievalResult>, DocumentRetrievalResponseMapper>();
        }

        #endregion
    }
}
