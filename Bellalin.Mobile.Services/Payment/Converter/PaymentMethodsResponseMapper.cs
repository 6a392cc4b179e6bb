/*
 * Maps the payment methods reply into a ServiceResult, turning the provider name into the
 * PaymentServiceProvider enum and copying the other fields across.
 */
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Payment.Models;
using System;

namespace Bellalin.Mobile.Services.Payment.Converter
{
    public class PaymentMethodsResponseMapper : IRestServiceResponseMapper<PaymentMethodsResponse,
        PaymentMethodsServiceResult>
    {
        public ServiceResult<PaymentMethodsServiceResult> Map(PaymentMethodsResponse response)
        {
            // Case-insensitive parse with the success flag discarded: a null or unknown name
            // leaves the enum at its default value, which is passed on as it is.
            _ = Enum.TryParse(response.PaymentServiceProvider, true, out PaymentServiceProvider paymentServiceProvider);
            var serviceResult = new PaymentMethodsServiceResult(response.ClientKey, paymentServiceProvider,
                response.PaymentServiceProviderData, response.ShouldCaptureCardHolderName,
                response.ShouldCaptureBillingAddress);
            return new ServiceResult<PaymentMethodsServiceResult>(serviceResult);
        }
    }
}
