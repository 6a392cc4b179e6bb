/*
 * Immutable payment methods result built by PaymentMethodsResponseMapper, holding the client key,
 * the parsed provider, its data and flags saying whether cardholder name and billing address
 * should be captured.
 */
using Bellalin.Mobile.Models.Payment;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Payment.Models
{
    [ExcludeFromCodeCoverage]
    public class PaymentMethodsServiceResult
    {
        public string? ClientKey { get; }
        /// <summary>
        /// Typed enum in place of the reply's string; it holds the enum default when the reply
        /// named an unknown provider or none.
        /// </summary>
        public PaymentServiceProvider PaymentServiceProvider { get; }
        public string? PaymentServiceProviderData { get; }
        public bool ShouldCaptureCardHolderName { get; }
        public bool ShouldCaptureBillingAddress { get; }

        public PaymentMethodsServiceResult(string? clientKey, PaymentServiceProvider paymentServiceProvider, string? paymentServiceProviderData,
            bool shouldCaptureCardHolderName, bool shouldCaptureBillingAddress)
        {
            ClientKey = clientKey;
            PaymentServiceProvider = paymentServiceProvider;
            PaymentServiceProviderData = paymentServiceProviderData;
            ShouldCaptureCardHolderName = shouldCaptureCardHolderName;
            ShouldCaptureBillingAddress = shouldCaptureBillingAddress;
        }
    }
}
