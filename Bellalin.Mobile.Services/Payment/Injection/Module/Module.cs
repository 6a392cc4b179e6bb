/*
 * Registers the payment pieces with the app container: the response mapper, the generic result
 * factory closed over the same response and result types, and the payment methods service.
 * PaymentMethodsService asks for that factory interface in its constructor, so these registrations
 * belong together.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Payment.Converter;
using Bellalin.Mobile.Services.Payment.Models;

namespace Bellalin.Mobile.Services.Payment.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IRestServiceResponseMapper<PaymentMethodsResponse, PaymentMethodsServiceResult>, PaymentMethodsResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<PaymentMethodsResponse, PaymentMethodsServiceResult>, RestServiceResultFactory<PaymentMethodsResponse, PaymentMethodsServiceResult>>();
            container.RegisterType<IPaymentMethodsService, PaymentMethodsService>();
        }
    }
}
