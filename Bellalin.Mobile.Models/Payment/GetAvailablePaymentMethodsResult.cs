/*
 * Immutable result of looking up available payment methods, set once in the constructor. It holds
 * the provider to use, that provider's data string, a client key, and two flags saying whether the
 * card holder name and the billing address should be captured. PaymentMethods carries the first
 * three of these as settable properties, without the flags.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    public class GetAvailablePaymentMethodsResult
    {
        public PaymentServiceProvider PaymentServiceProvider { get; }
        public string PaymentServiceProviderData { get; }
        public string ClientKey { get; }
        public bool ShouldCaptureCardHolderName { get; }
        public bool ShouldCaptureBillingAddress { get; }

        public GetAvailablePaymentMethodsResult(PaymentServiceProvider paymentServiceProvider, string paymentServiceProviderData,
            string clientKey, bool shouldCaptureCardHolderName, bool shouldCaptureBillingAddress)
        {
            PaymentServiceProvider = paymentServiceProvider;
            PaymentServiceProviderData = paymentServiceProviderData;
            ClientKey = clientKey;
            ShouldCaptureCardHolderName = shouldCaptureCardHolderName;
            ShouldCaptureBillingAddress = shouldCaptureBillingAddress;
        }
    }
}
