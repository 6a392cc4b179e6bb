/*
 * Wires the customer messages feature into the container: the service, the JSON response mapper
 * and a generic result factory closed over JObject and CustomerMessagesResult.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Messages.Models;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Messages.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(
            IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ICustomerMessagesService, CustomerMessagesService>();
            // The factory registered below receives this mapper, together with an
            // IRestServiceErrorMapper from the container, when the service is resolved.
            container.RegisterType
                <IRestServiceResponseMapper<JObject, CustomerMessagesResult>,
                CustomerMessagesServiceResponseMapper>();
            container.RegisterType
                <IRestServiceResultFactory<JObject, CustomerMessagesResult>,
                    RestServiceResultFactory<JObject, CustomerMessagesResult>>();
        }
    }
}
