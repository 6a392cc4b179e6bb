/*
 * Registers the chat authentication service, its reply mapper and a generic result factory with
 * the container, so that AsyncChatService can be resolved together with its converter
 * dependencies.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.AsyncChat.Injection.Module
{
    public class Module : IModule
    {
        //Services
        public void RegisterWithContainer( IAppContainer container, InjectionConfiguration injectionConfiguration = null )
        {
            container.RegisterType<IAsyncChatService, AsyncChatService>();
            container.RegisterType <IRestServiceResponseMapper<AsyncChatResponse, AsyncChatResult>, AsyncChatResponseMapper>();
            // The factory is registered under the same response and result type arguments that the
            // AsyncChatService constructor requests, which is how that dependency gets resolved.
            container.RegisterType <IRestServiceResultFactory<AsyncChatResponse, AsyncChatResult>, RestServiceResultFactory<AsyncChatResponse, AsyncChatResult>>();
        }
    }
}
