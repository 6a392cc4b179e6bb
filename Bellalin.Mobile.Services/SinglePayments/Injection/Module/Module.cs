/*
 * Registers with the container the single payment services, the validation criteria and bank
 * account validation services, and one response mapper and one RestServiceResultFactory for each
 * of their response and result type pairs. Each factory is registered under the same type pair as
 * the mapper beside it. ValidationCriteriaService and ValidateBankAccountDetailsService ask for
 * exactly these factory types in their constructors, so those services can only be built if the
 * pairs here match theirs.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.SinglePayments.Converter;
using Bellalin.Mobile.Services.SinglePayments.Models;
using Bellalin.Mobile.Services.SinglePayments.Validation;
using SinglePaymentRequestResponseMapper = Bellalin.Mobile.Services.SinglePayments.Converter.SinglePaymentRequestResponseMapper;

namespace Bellalin.Mobile.Services.SinglePayments.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ISinglePaymentRequestService, SinglePaymentRequestService>();
            container.RegisterType<INativeSinglePaymentsService, NativeSinglePaymentsService>();

            container.RegisterType<IRestServiceResponseMapper<SinglePaymentRequestResponse, SinglePaymentRequestResult>, SinglePaymentRequestResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<SinglePaymentRequestResponse, SinglePaymentRequestResult>,
                RestServiceResultFactory<SinglePaymentRequestResponse, SinglePaymentRequestResult>>();

            container.RegisterType<IRestServiceResponseMapper<NativeSinglePaymentResponse, MakePaymentResult>, NativeSinglePaymentsResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<NativeSinglePaymentResponse, MakePaymentResult>,
                RestServiceResultFactory<NativeSinglePaymentResponse, MakePaymentResult>>();

            container.RegisterType<IValidationCriteriaService, ValidationCriteriaService>();
            container.RegisterType<IRestServiceResponseMapper<ValidationCriteriaResponse, ValidationCriteriaResult>, ValidationCriteriaResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<ValidationCriteriaResponse, ValidationCriteriaResult>,
                RestServiceResultFactory<ValidationCriteriaResponse, ValidationCriteriaResult>>();

            container.RegisterType<IValidateBankAccountDetailsService, ValidateBankAccountDetailsService>();
            // Bank account validation maps straight from the raw HttpResponseMessage rather than
            // from a deserialised payload. ValidateBankAccountDetailsService passes
            // response.ResponseMessage directly to its factory without a response processor, so
            // this pair must stay typed on HttpResponseMessage.
            container.RegisterType<IRestServiceResponseMapper<System.Net.Http.HttpResponseMessage, ValidateBankAccountDetailsResult>, ValidateBankAccountDetailsResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<System.Net.Http.HttpResponseMessage, ValidateBankAccountDetailsResult>,
                RestServiceResultFactory<System.Net.Http.HttpResponseMessage, ValidateBankAccountDetailsResult>>();
        }
    }
}
