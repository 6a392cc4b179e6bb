/*
 * Registers the HTTP support types with the application container, mapping each interface to its
 * concrete class so that constructors can ask for the interface. Seven mappings go through
 * RegisterType and three go through LazyRegisterInstance. How often each mapping yields a new
 * object is decided by the container, not here. HttpRequestFactory, registered here, depends on
 * the request builder registered alongside it.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Parser;
using Bellalin.Mobile.Services.Support.Http.Cookies;

namespace Bellalin.Mobile.Services.Support.Http.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IFluentHttpRequestBuilder, FluentHttpRequestBuilder>();
            container.RegisterType<IHttpRequestFactory, HttpRequestFactory>();
            container.RegisterType<IHttpResponseProcessor, HttpResponseProcessor>();
            container.RegisterType<IHttpRequestDispatcher, HttpRequestDispatcher>();
            container.RegisterType<IHttpParser, HttpParser>();
            container.RegisterType<IHttpResilienceProvider, HttpResilienceProvider>();
            container.RegisterType<IHttpResponseErrorRules, HttpResponseErrorRules>();
            // The retry factory, delay provider and header store use LazyRegisterInstance rather
            // than RegisterType, so their lifetime follows that container method.
            container.LazyRegisterInstance<IRetryPolicyFactory, RetryPolicyFactory>();
            container.LazyRegisterInstance<IRetryDelayProvider, RetryDelayProvider>();
            container.LazyRegisterInstance<IHttpHeaderStore, HttpHeaderStore>();
        }
    }
}
